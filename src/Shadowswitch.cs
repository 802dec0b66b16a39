/*
 * Turns the sun's shadows off when the saved shadow state is 1 and sets hard shadows when it is 0;
 * any other value leaves them unchanged.
 */
using System;
using UnityEngine;

[Serializable]
public class Shadowswitch : MonoBehaviour
{
	public Light sun;
    public LightShadows shadows;

    void Start()
    {
        if (PlayerPrefs.GetInt("Shadowstate") == 1)
        sun.shadows = LightShadows.None;

        else if (PlayerPrefs.GetInt("Shadowstate") == 0)
        sun.shadows = LightShadows.Hard;

    }
}
