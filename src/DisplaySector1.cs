using System;
using UnityEngine;

[Serializable]
public class DisplaySector1 : MonoBehaviour
{
	[NonSerialized]
	public static string cartoshow; 

    /// <summary>
    /// Best first-sector time in seconds. The mode begins the key, so Qualifier and Dodjaroo, which
    /// share this reader, each keep their own record.
    /// </summary>
    void  OnGUI (){

    float sector1 = PlayerPrefs.GetFloat(Selectgamemode.gamemode + "sector1" + Selectgamemode.trackselected + cartoshow);
    GetComponent<GUIText>().text = sector1.ToString(); 

    }
}
