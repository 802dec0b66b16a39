using System;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Car browser for indexes carsunlocked to 22. A car can only be driven when crowns are at least
/// its crownsneeded.
/// </summary>
[Serializable]
public class carselect : MonoBehaviour
{
	//left and right buttons, drive and garage buttons allow for functions to run when touched in specific spot as defined by the button textures.       
	public GUITexture leftbutton;
	public GUITexture rightbutton;
	public GUITexture drive;
	public GUITexture garage;
	public GameObject loading;
	
	[NonSerialized]
	public static string cartoload;
	[NonSerialized]
    public static int carselectnumber;
    [NonSerialized]
    public static int crownsneeded;           
    [NonSerialized]
    public static int crowns;   
	public Transform loadspot;
	public int carsunlocked;
    
    public GameObject Qualifiertimes;
    public GameObject Endurotimes;
    public GameObject best2uptimes;
    public GameObject Dodjarootimes;
    public GameObject showcrownsneeded;
    
    public GameObject[] destroyablecars;
    public GameObject[] destroyabletarps;
    public GameObject[] destroyableHeadlights;

void Update ()
{  
	// Buttons are polled through touch hit tests, so only touches that begin on a button count.
	// Holding a finger there does not repeat the action.
	var count = Input.touchCount;                             //code that allows for functions to run when button is touched by the player. 
    for (var i = 0; i < count; i++) {
        var touch = Input.GetTouch (i);
        // The lower bound is carsunlocked (1 by default), so index 0 stays out of reach unless
        // that key is 0.
        if (touch.phase == TouchPhase.Began && leftbutton.HitTest (touch.position) && carselectnumber > carsunlocked)
        {
			// Remove the old car before loading the next one, so only one model is on display.
			Destroy(GameObject.FindGameObjectWithTag("Car"));
            DestroyLoadedCars();  
			carselectnumber--;
			findcartoload ();
			loadcarselect();
            // Order matters: the new model must exist before its headlights or tarp can be found
            // by tag and removed.
            DestroyHeadlights();
            DestroyTarps();
            updatebesttimes();
        }
        // 22 is the last index that findcartoload maps.
        if (touch.phase == TouchPhase.Began && rightbutton.HitTest (touch.position) && carselectnumber < 22)
        {
		Destroy(GameObject.FindGameObjectWithTag("Car"));
            DestroyLoadedCars();
            carselectnumber++;
			findcartoload ();  	
			loadcarselect();
            DestroyHeadlights();
            DestroyTarps();
            updatebesttimes();
        }
        
        if (touch.phase == TouchPhase.Began && drive.HitTest (touch.position) && crowns >= crownsneeded)
        {
		loading.SetActive(true);
		// Scene name is mode followed by track, for example "Enduro" + "suzuka".
		SceneManager.LoadScene(Selectgamemode.gamemode + Selectgamemode.trackselected);
	    // Runs after the LoadScene call. The load takes effect later in the frame, so the choice
	    // is still saved.
	    PlayerPrefs.SetInt("carselectnumber", carselectnumber); 
		PlayerPrefs.SetString("carselect", cartoload);
		PlayerPrefs.Save();
		GC.Collect ();
        }
        
        if (touch.phase == TouchPhase.Began && garage.HitTest (touch.position))
        {
		loading.SetActive(true);
		SceneManager.LoadScene("Garage");
	    PlayerPrefs.SetInt("carselectnumber", carselectnumber); 
		PlayerPrefs.SetString("carselect", cartoload);
		PlayerPrefs.Save();
		GC.Collect ();
        }
        
    }
   
}
//Set the volume of the game to intended setting and always load latest crown progress on startup. 
	void Start()
	{
	// Reads the saved index and crowns again each time the scene opens, so progress from races is
	// shown.
	AudioListener.volume = 1; 
	loading.SetActive(false);

	//Load progress data
    carselectnumber = PlayerPrefs.GetInt("carselectnumber"); 
    crowns = PlayerPrefs.GetInt("crowns");


    //Access .cs file to find and load selected car from carselectnumber
    findcartoload ();

    //Spin up the earlier loaded object for display purposes
    loadcarselect();
    
    updatebesttimes();
    DestroyHeadlights();
    DestroyTarps();
     
     //Check if 'carsunlocked' exists in registry, create if false, leave if true.  
    if (!PlayerPrefs.HasKey("carsunlocked"))
    PlayerPrefs.SetInt("carsunlocked", 1); 
    
    //end of check
	
	//Load amount of 'carsunlocked' from last adventure
	carsunlocked = PlayerPrefs.GetInt("carsunlocked");
}
    
//Function to take the progress data and convert it into a physical car name to instantiate on the scene later with code: loadspot. 
void findcartoload()
{
// Maps an index to a prefab base name and a crown cost. An index outside 0..22 keeps the previous
// name and cost. This table must match carselectGarage.findcartoload.
if (carselectnumber == 0)
{
cartoload = "interceptor"; 
crownsneeded = 50; 
}

if (carselectnumber == 1)
{
cartoload = "cortina";
crownsneeded = 0; 
}

if (carselectnumber == 2)
{
cartoload = "mini";
crownsneeded = 5; 
}

if (carselectnumber == 3)
{
cartoload = "fordxd";
crownsneeded = 5; 
}

if (carselectnumber == 4)
{
cartoload = "holdenvh";
crownsneeded = 10; 
}

if (carselectnumber == 5)
{
cartoload = "fordxe";
crownsneeded = 15; 
}

if (carselectnumber == 6)
{
cartoload = "fordea";
crownsneeded = 20; 
}

if (carselectnumber == 7)
{
cartoload = "holdenvn";
crownsneeded = 25; 
}

if (carselectnumber == 8)
{
cartoload = "fordxy";
crownsneeded = 30; 
}

if (carselectnumber == 9)
{
cartoload = "holdenhq";
crownsneeded = 35; 
}

if (carselectnumber == 10)
{
cartoload = "fordxdsupercar";
crownsneeded = 40; 
}

if (carselectnumber == 11)
{
cartoload = "holdenvhsupercar";
crownsneeded = 50; 
}

if (carselectnumber == 12)
{
cartoload = "fordxesupercar";
crownsneeded = 60; 
}

if (carselectnumber == 13)
{
cartoload = "holdenvl";
crownsneeded = 70; 
}

if (carselectnumber == 14)
{
cartoload = "holdenvnsupercar";
crownsneeded = 80; 
}

if (carselectnumber == 15)
{
cartoload = "nissanr32";
crownsneeded = 90; 
}

if (carselectnumber == 16)
{
cartoload = "fordsierra";
crownsneeded = 100; 
}

if (carselectnumber == 17)
{
cartoload = "fordebsupercar";
crownsneeded = 110; 
}

if (carselectnumber == 18)
{
cartoload = "holdenve";
crownsneeded = 120; 
}

if (carselectnumber == 19)
{
cartoload = "fordfg";
crownsneeded = 130; 
}

if (carselectnumber == 20)
{
cartoload = "mercedese63";
crownsneeded = 140; 
}

if (carselectnumber == 21)
{
cartoload = "holdenvf";
crownsneeded = 150; 
}

if (carselectnumber == 22)
{
cartoload = "fordfgx";
crownsneeded = 160; 
}

}
    

//Function to instantiate the car we determined from the function above. 
public void loadcarselect()
{
// The display prefab is the car name plus "body", loaded from Resources.
Instantiate(Resources.Load(cartoload + "body"), loadspot.position, loadspot.rotation);
}

/// <summary>
/// Shows the record panel for the current mode and points its display scripts at the car on show.
/// Qualifier and Dodjaroo share the sector and total readers.
/// </summary>
public void updatebesttimes()
{
if (Selectgamemode.gamemode == "Qualifier")
{
Qualifiertimes.active = true; 
DisplaySector1.cartoshow = cartoload; 
DisplaySector2.cartoshow = cartoload; 
DisplayTotal.cartoshow = cartoload; 
}

if (Selectgamemode.gamemode == "Enduro")
{
Endurotimes.active = true; 
Showendurolaps.cartoshow = cartoload; 
Showendurolaps2.cartoshow = cartoload; 
}

if (Selectgamemode.gamemode == "2up")
{
best2uptimes.active = true; 
Displaybest2up.cartoshow = cartoload; 
}

if (Selectgamemode.gamemode == "Dodjaroo")
{
Dodjarootimes.active = true; 
DisplaySector1.cartoshow = cartoload; 
DisplaySector2.cartoshow = cartoload; 
DisplayTotal.cartoshow = cartoload; 
}


}

public void DestroyLoadedCars()
    {
  destroyablecars = (GameObject.FindGameObjectsWithTag("Car")); 
  for(int i = 0; i < destroyablecars.Length; i++)
     {
     Destroy(destroyablecars[i]); 
     }
    }


public void DestroyTarps ()
    {
    // An unlocked car loses its tarp and hides the crown counter. A locked car keeps the tarp and
    // shows how many crowns it needs.
    if (crowns >= crownsneeded)
        {
        destroyabletarps = (GameObject.FindGameObjectsWithTag("Tarp")); 
        for(int j = 0; j < destroyabletarps.Length; j++)
            {
            Destroy(destroyabletarps[j]); 
            }
        showcrownsneeded.SetActive(false); 
        }
        
    if (crowns < crownsneeded)
    showcrownsneeded.SetActive(true); 
    
    }        

public void DestroyHeadlights ()
    {
    // A locked car's headlights are removed, so only unlocked cars show lit.
    if (crowns < crownsneeded)
        {
        destroyableHeadlights = (GameObject.FindGameObjectsWithTag("Headlight")); 
        for(int k = 0; k < destroyableHeadlights.Length; k++)
            {
            Destroy(destroyableHeadlights[k]); 
            }
        }
        
    }
    
}
