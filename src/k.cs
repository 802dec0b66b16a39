/*
 * Handles startup for the title scene. Awake writes defaults for every missing settings and
 * progress key, records the native screen size the first time, and applies the saved quality and
 * resolution. Start then caps the frame rate at 60, sets full volume and raises the crown total to
 * at least 100. StartGame saves and loads "gamemode", and ExitGame quits the application.
 */
using System;
using UnityEngine;

[Serializable]
public class k : MonoBehaviour
{
    public GameObject loadingscreen;
    public int screenwidth;
    public int screenheight;
	[NonSerialized]
    public static int definitionlevel;
	[NonSerialized]
    public static Screen currentResolution;
	[NonSerialized]
    public static int crowns;
    
    void Start()
    {
        Application.targetFrameRate = 60;
        AudioListener.volume = 1;
        crowns = PlayerPrefs.GetInt("crowns");
        
        // Start runs after Awake, so on a fresh install Awake writes 0 crowns and this step raises
        // them to 100. A total of 100 or more is left unchanged.
        if (crowns < 100)
        {
        PlayerPrefs.SetInt("crowns", 100);
        crowns = 100; 
        }
    }

    //Set definition level on startup
    void Awake()
    {
        loadingscreen.SetActive(false);
        screenwidth = Screen.width;
        screenheight = Screen.height;

        // Written only the first time, so later scaling starts from the native size rather than an
        // already reduced one.
        if (!PlayerPrefs.HasKey("defaultheight"))
        PlayerPrefs.SetInt("defaultheight", screenheight);
        
        if (!PlayerPrefs.HasKey("defaultwidth"))
        PlayerPrefs.SetInt("defaultwidth", screenwidth);
        
        if (PlayerPrefs.HasKey("qualitylevel"))
        QualitySettings.SetQualityLevel(PlayerPrefs.GetInt("qualitylevel"), true);

        if (PlayerPrefs.HasKey("definitionlevel"))
        Changeresolution();

        if (!PlayerPrefs.HasKey("Shadowstate"))
        PlayerPrefs.SetInt("Shadowstate", 0);
        
        if (!PlayerPrefs.HasKey("FXAAstate"))
        PlayerPrefs.SetInt("FXAAstate", 1);
        
        // Index 1 is the car that costs 0 crowns, so a new player starts on a usable car.
        if (!PlayerPrefs.HasKey("carselectnumber"))
        {
        PlayerPrefs.SetInt("carselectnumber", 1);
        PlayerPrefs.SetString("carselect", "cortina");
        }
        
        if (!PlayerPrefs.HasKey("crowns"))
        PlayerPrefs.SetInt("crowns", 0);
     
        if (!PlayerPrefs.HasKey("daylightsavings"))
        PlayerPrefs.SetInt("daylightsavings", 0);
        
        if (!PlayerPrefs.HasKey("steeringspeed"))
        PlayerPrefs.SetInt("steeringspeed", 1);
        
        if (!PlayerPrefs.HasKey("steeringoption"))
        PlayerPrefs.SetInt("steeringoption", 0);

    }

    //Set resolution
    public void Changeresolution()
    {

        // With a default size of 1920×1080, level 1 gives 1440×810 and level 2 gives 960×540. The
        // int cast drops fractions: 1366×0.75 = 1024.5 becomes 1024. Other levels leave the
        // resolution unchanged.
        if (PlayerPrefs.GetInt("definitionlevel") == 2)
            Screen.SetResolution(PlayerPrefs.GetInt("defaultwidth") / 2, PlayerPrefs.GetInt("defaultheight") / 2, true);
        else if (PlayerPrefs.GetInt("definitionlevel") == 1)
            Screen.SetResolution((int)(PlayerPrefs.GetInt("defaultwidth") * 0.75f), (int)(PlayerPrefs.GetInt("defaultheight") * 0.75f), true);
        else if (PlayerPrefs.GetInt("definitionlevel") == 0)
            Screen.SetResolution(PlayerPrefs.GetInt("defaultwidth"), PlayerPrefs.GetInt("defaultheight"), true);

    }

    //Back button, quit game on press
    public void ExitGame()
    {
        Application.Quit();
    }

    //Start Game button
    public void StartGame()
    {

        // Saves before the scene change so the defaults written in Awake are stored on disk.
        PlayerPrefs.Save();
        loadingscreen.SetActive(true);
        Application.LoadLevel("gamemode");
        PlayerPrefs.Save();
    }
}
