/*
 * Refreshes this object's GUIText with the saved crown total on every GUI event.
 */
using System;
using UnityEngine;

[Serializable]
public class Showcrownsearned : MonoBehaviour
{
	public int crownsshow;

    void  OnGUI (){

    int totalcrowns = PlayerPrefs.GetInt("crowns");
    GetComponent<GUIText>().text = totalcrowns.ToString(); 

    }
}
