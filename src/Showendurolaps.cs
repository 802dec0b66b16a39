/*
 * Shows the saved endurance total laps for the current track and car. For example, track "spa" and
 * car "mini" read key "24mintotallapsspamini"; a missing key shows 0.
 */
using System;
using UnityEngine;

[Serializable]
public class Showendurolaps : MonoBehaviour
{
	public int totallapsshow;

	/// <summary>
	/// Set by carselect.updatebesttimes whenever the displayed car changes.
	/// </summary>
	[NonSerialized]
	public static string cartoshow; 

    void  OnGUI (){

    int totallaps = PlayerPrefs.GetInt("24mintotallaps" + Selectgamemode.trackselected + cartoshow);
    GetComponent<GUIText>().text = totallaps.ToString(); 

    }
}
