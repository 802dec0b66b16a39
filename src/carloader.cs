using System;
using UnityEngine;

[Serializable]
public class carloader : MonoBehaviour
{
	[NonSerialized]
	public static string cartoload;
	public GameObject spawnspot;
	
	// Use this for initialization
	void Start ()
	{
		// Reads the car name chosen in carselect. That static survives the scene load.
		cartoload = carselect.cartoload;

		//Instantiate the selected car. 
		if (cartoload != null)
			Instantiate(Resources.Load(cartoload), spawnspot.transform.position, transform.rotation);
	}
}
