/*
 * Whenever its scene starts, sets the saved lowest browsable car index to 0 and saves it, which
 * makes index 0 reachable.
 */
using System;
using UnityEngine.UI;
using UnityEngine;

[Serializable]
public class Unlockintercepter : MonoBehaviour
{
	// Use this for initialization
	void Start () 
	{
	PlayerPrefs.SetInt("carsunlocked", 0);
	PlayerPrefs.Save(); 
	}
}
