using System;
using UnityEngine;

[Serializable]
public class DisplaySector2 : MonoBehaviour
{
	[NonSerialized]
	public static string cartoshow; 

    /// <summary>
    /// Same key layout as DisplaySector1, for the second sector.
    /// </summary>
    void  OnGUI (){

    float sector2 = PlayerPrefs.GetFloat(Selectgamemode.gamemode + "sector2" + Selectgamemode.trackselected + cartoshow);
    GetComponent<GUIText>().text = sector2.ToString(); 

    }
}
