/*
 * Shows the endurance clean-lap count from the key "24mincleanlaps" plus the track and the car,
 * for example "24mincleanlapsspamini". A missing key shows 0.
 */
using System;
using UnityEngine;

[Serializable]
public class Showendurolaps2 : MonoBehaviour
{
	public int cleanlapsshow;
	[NonSerialized]
	public static string cartoshow; 

    void  OnGUI (){

    int cleanlaps = PlayerPrefs.GetInt("24mincleanlaps" + Selectgamemode.trackselected + cartoshow);
    GetComponent<GUIText>().text = cleanlaps.ToString(); 

    }
}
