using System;
using UnityEngine;

[Serializable]
public class Displaybest2up : MonoBehaviour
{
	[NonSerialized]
	public static string cartoshow; 

    /// <summary>
    /// Best 2up time in seconds. Only one mode uses it, so the key starts with a fixed prefix.
    /// </summary>
    void  OnGUI (){

    float best2up = PlayerPrefs.GetFloat("best2up" + Selectgamemode.trackselected + cartoshow);
    GetComponent<GUIText>().text = best2up.ToString(); 

    }
}
