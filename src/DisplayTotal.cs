using System;
using UnityEngine;

[Serializable]
public class DisplayTotal : MonoBehaviour
{
	[NonSerialized]
	public static string cartoshow; 

    /// <summary>
    /// Same key layout as DisplaySector1, for the best lap.
    /// </summary>
    void  OnGUI (){

    float total = PlayerPrefs.GetFloat(Selectgamemode.gamemode + "total" + Selectgamemode.trackselected + cartoshow);
    GetComponent<GUIText>().text = total.ToString(); 

    }
}
