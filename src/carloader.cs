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

		//Find spawnspot positions
		float x = spawnspot.transform.position.x;
		float y = spawnspot.transform.position.y;
		float z = spawnspot.transform.position.z;

		//Instantiate the selected car. 
		if (cartoload != null)
			Instantiate(Resources.Load(cartoload), new Vector3(x, y, z), transform.rotation);
	}
}
