/*
 * Shows the crown cost that carselect last computed, refreshed on every GUI event.
 */
using System;
using UnityEngine;

[Serializable]
public class Showcrownsneeded : MonoBehaviour
{
	public int showcrownsneeded; 

    void  OnGUI (){

    GetComponent<GUIText>().text = carselect.crownsneeded.ToString(); 

    }
}
