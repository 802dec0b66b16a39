/*
 * Runs a menu with a mode panel and a track panel in one scene. Start reads the saved crown count
 * and hides each track's lock overlay whose threshold is met. A mode button stores the mode in a
 * static field and swaps to the track panel. LoadExit goes back to the modes, or to the "title"
 * scene if no mode is chosen. A track button checks its threshold again, stores the track in a
 * static field and loads "carselect". Both static fields outlive the scene change.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

[Serializable]
public class Selectgamemode : MonoBehaviour
{
	/// <summary>
	/// Static, so it survives the load of "carselect", where it picks which best-time panel to show
	/// and is joined with trackselected to name the race scene.
	/// </summary>
	[NonSerialized]
    public static string gamemode;
	public GameObject loading;
    public GameObject Qualifier;
    public GameObject Enduro;
    public GameObject Options;
    public GameObject Twoup;
    public GameObject Dodjaroo; 
    public GameObject Bathurstbutton; 
    
    public GameObject PhillipIslandbutton;
    public GameObject phillipislandlock; 
    
    public GameObject Spabutton; 
    public GameObject Spalock; 
    
    public GameObject Suzukabutton;
    public GameObject Suzukalock;  
    
    public GameObject Nurburgringbutton;
    public GameObject Nurburgringlock; 
    
    public GameObject Nordschleifebutton;
    public GameObject Nordschleifelock; 
    
    public GameObject PurchaseFullVersion;
    /// <summary>
    /// True while the track panel is showing; LoadExit uses it to choose between going back one
    /// panel and leaving the scene.
    /// </summary>
    public bool ModeSelected; 
	/// <summary>
	/// Joined to gamemode for the race scene name and used in the PlayerPrefs keys read by the
	/// endurance lap displays.
	/// </summary>
	[NonSerialized]
	public static string trackselected; 
	
	/// <summary>
	/// Cached once in Start; every track method compares against it, so its thresholds must match
	/// those used for the lock overlays.
	/// </summary>
	public int numberofcrowns;
    public Text crownstext;
    
    void Start () 
    {
    ModeSelected = false;
    Bathurstbutton.SetActive (false); 
    PhillipIslandbutton.SetActive (false);
    Spabutton.SetActive (false); 
    Suzukabutton.SetActive (false); 
    Nurburgringbutton.SetActive(false); 
    Nordschleifebutton.SetActive (false); 
    
    // GetInt gives 0 for a missing key, so a fresh install shows 0 and keeps all five locks.
    numberofcrowns = PlayerPrefs.GetInt("crowns"); 
    crownstext.text = numberofcrowns.ToString (); 
    
    // Thresholds go up in steps of 25. For example, 60 crowns hides the Phillip Island (25) and
    // Spa (50) locks but keeps Suzuka (75) locked.
    if (numberofcrowns >= 25)
    phillipislandlock.SetActive(false); 
    
    if (numberofcrowns >= 50)
    Spalock.SetActive(false); 
    
    if (numberofcrowns >= 75)
    Suzukalock.SetActive(false); 
    
    if (numberofcrowns >= 100)
    Nurburgringlock.SetActive(false); 
    
    if (numberofcrowns >= 125)
    Nordschleifelock.SetActive(false); 
    
    
    
    }
    
    
    public void LoadQualifier()
    {
    gamemode = "Qualifier"; 
    ModeSelected = true; 
    SelectTrack (); 
    }
    
    public void LoadEnduro()
    {
    gamemode = "Enduro"; 
    ModeSelected = true; 
    SelectTrack (); 
    }
    
    public void Load2up()
    {
    gamemode = "2up"; 
    ModeSelected = true;
    SelectTrack (); 
    }
    
    public void LoadDodjaroo()
    {
    gamemode = "Dodjaroo"; 
    ModeSelected = true;
    SelectTrack (); 
    }
    
    public void LoadOptions()
    {
    loading.SetActive (true); 
    SceneManager.LoadScene("options"); 
    }
   
   public void LoadExit()
    {
    // A two-level back action: from the track panel it restores the mode buttons and clears the
    // flag; from the mode panel it leaves the scene.
    if (ModeSelected)
        {
        Qualifier.SetActive (true);
        Enduro.SetActive (true);
        Options.SetActive (true);
        Twoup.SetActive (true); 
        Dodjaroo.SetActive (true); 

        Bathurstbutton.SetActive (false); 
        PhillipIslandbutton.SetActive (false);
        Spabutton.SetActive (false); 
        Suzukabutton.SetActive (false); 
        Nurburgringbutton.SetActive (false); 
        Nordschleifebutton.SetActive (false); 
                        
        ModeSelected = false; 
        }
    
    else
        {
        loading.SetActive (true); 
        SceneManager.LoadScene("title"); 
        }
      
    }
    
    
    public void SelectTrack()
    {
    // Only toggles panels; the lock overlays keep the state Start gave them.
    Qualifier.SetActive (false);
    Enduro.SetActive (false);
    Options.SetActive (false);
    Twoup.SetActive (false); 
    Dodjaroo.SetActive (false); 
    
    Bathurstbutton.SetActive (true); 
    PhillipIslandbutton.SetActive (true);
    Spabutton.SetActive (true); 
    Suzukabutton.SetActive (true); 
    Nurburgringbutton.SetActive (true); 
    Nordschleifebutton.SetActive (true); 
                                                    
    }
    
    public void Selectbathurst()
    {
    loading.SetActive (true); 
    // Bathurst needs no crowns and clears any track name left from an earlier choice.
    trackselected = string.Empty;  
    SceneManager.LoadScene("carselect");
    }
    
    public void Selectphillipisland()
    {
    // Same threshold as the lock overlay in Start, so a button under a visible lock does nothing
    // when pressed.
    if (numberofcrowns >= 25)
        {
        loading.SetActive (true); 
        trackselected = "phillipisland";   
        SceneManager.LoadScene("carselect");    
        }
    }
    
    public void Selectspa()
    {
    if (numberofcrowns >= 50)
        {
        loading.SetActive (true); 
        trackselected = "spa";  
        SceneManager.LoadScene("carselect");    
        }
    }
    
    public void Selectsuzuka()
    {
    if (numberofcrowns >= 75)
        {
        loading.SetActive (true); 
        trackselected = "suzuka";     
        SceneManager.LoadScene("carselect");    
        }
    }
    
    public void Selectnurburgring()
    {
    if (numberofcrowns >= 100)
        {
        loading.SetActive (true); 
        trackselected = "nurburgring";    
        SceneManager.LoadScene("carselect");    
        }
    
    }
    
    public void Selectnordschleife()
    {
    if (numberofcrowns >= 125)
        {
        loading.SetActive (true); 
        trackselected = "nordschleife";   
        SceneManager.LoadScene("carselect");    
        }
    
    }
    
    /// <summary>
    /// The purchase panel is only toggled here; nothing else in this class reads it.
    /// </summary>
    public void ShowPurchaseOption()
    {
    PurchaseFullVersion.SetActive (true); 
    }
    
    public void HidePurchaseOption()
    {
    PurchaseFullVersion.SetActive (false); 
    }

}
