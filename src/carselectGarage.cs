/*
 * Lets the player browse cars in the garage scene. Start reads the saved car index and crowns,
 * maps the index to a car name and crown cost, and spawns "<name>garage" from Resources. It then
 * removes that car's headlights if it is locked, or its tarps if it is unlocked. The left and
 * right buttons move the index between carsunlocked and 22 and respawn the car. exitgarage saves
 * the index and name, then returns to "carselect".
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

[Serializable]
public class carselectGarage : MonoBehaviour
{	
	public GameObject loading;
	
	/// <summary>
	/// Holds the current car name, not a reference to the carselect class.
	/// </summary>
	[NonSerialized]
	public static string carselect;
	[NonSerialized]
    public static int carselectnumber;
    [NonSerialized]
    public static int crownsneeded;           
    [NonSerialized]
    public static int crowns;   
	public Transform loadspot;
	/// <summary>
	/// Lowest index LeftButton can reach. It defaults to 1, so index 0 stays out of reach unless
	/// something stores 0.
	/// </summary>
	public int carsunlocked;
   public GameObject[] destroyablecars;
   public GameObject[] destroyabletarps;
   public GameObject[] destroyableHeadlights;


public void LeftButton()
{
        // With carsunlocked 1 and index 2, one press reaches index 1, and further presses do
        // nothing.
        if (carselectnumber > carsunlocked)
        {
			// Removes every object tagged Car before the next spawn. Destroy takes effect at the
			// end of the frame, and the search runs before the spawn, so the new car is not
			// removed.
			Destroy(GameObject.FindGameObjectWithTag("Car"));
            DestroyLoadedCars();  
			carselectnumber--;
			findcartoload ();
			loadcarselect();
            // Runs after the spawn so the new car's Headlight and Tarp objects are found.
            DestroyHeadlights();
            DestroyTarps();
        }
}
    
public void RightButton()
{
        if (carselectnumber < 22)
        {
		Destroy(GameObject.FindGameObjectWithTag("Car"));
            DestroyLoadedCars();
            carselectnumber++;
			findcartoload ();  	
			loadcarselect();
            DestroyHeadlights();
            DestroyTarps();
        }
}
    
/// <summary>
/// LoadScene does not stop this method, so the saves below still run before the scene switches.
/// </summary>
public void exitgarage()
{
		loading.SetActive(true);
		SceneManager.LoadScene("carselect");
	    PlayerPrefs.SetInt("carselectnumber", carselectnumber); 
		PlayerPrefs.SetString("carselect", carselect);
		PlayerPrefs.Save();
}

//Always load latest crown progress on startup. 
	void Start()
	{
	loading.SetActive(false);

	//Load progress data
    carselectnumber = PlayerPrefs.GetInt("carselectnumber"); 
    // Read once here; browsing never changes it, so lock states depend on progress at scene start.
    crowns = PlayerPrefs.GetInt("crowns");
    
    //Access .cs file to find and load selected car from carselectnumber
    findcartoload ();
    
    //Spin up the earlier loaded object for display purposes
    loadcarselect();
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
public void findcartoload()
{
// An index outside 0 to 22 matches no branch and leaves the previous name and cost in place. For
// example, index 7 gives "holdenvn" at 25 crowns.
if (carselectnumber == 0)
{
carselect = "interceptor"; 
crownsneeded = 50; 
}

if (carselectnumber == 1)
{
carselect = "cortina";
crownsneeded = 0; 
}

if (carselectnumber == 2)
{
carselect = "mini";
crownsneeded = 5; 
}

if (carselectnumber == 3)
{
carselect = "fordxd";
crownsneeded = 5; 
}

if (carselectnumber == 4)
{
carselect = "holdenvh";
crownsneeded = 10; 
}

if (carselectnumber == 5)
{
carselect = "fordxe";
crownsneeded = 15; 
}

if (carselectnumber == 6)
{
carselect = "fordea";
crownsneeded = 20; 
}

if (carselectnumber == 7)
{
carselect = "holdenvn";
crownsneeded = 25; 
}

if (carselectnumber == 8)
{
carselect = "fordxy";
crownsneeded = 30; 
}

if (carselectnumber == 9)
{
carselect = "holdenhq";
crownsneeded = 35; 
}

if (carselectnumber == 10)
{
carselect = "fordxdsupercar";
crownsneeded = 40; 
}

if (carselectnumber == 11)
{
carselect = "holdenvhsupercar";
crownsneeded = 50; 
}

if (carselectnumber == 12)
{
carselect = "fordxesupercar";
crownsneeded = 60; 
}

if (carselectnumber == 13)
{
carselect = "holdenvl";
crownsneeded = 70; 
}

if (carselectnumber == 14)
{
carselect = "holdenvnsupercar";
crownsneeded = 80; 
}

if (carselectnumber == 15)
{
carselect = "nissanr32";
crownsneeded = 90; 
}

if (carselectnumber == 16)
{
carselect = "fordsierra";
crownsneeded = 100; 
}

if (carselectnumber == 17)
{
carselect = "fordebsupercar";
crownsneeded = 110; 
}

if (carselectnumber == 18)
{
carselect = "holdenve";
crownsneeded = 120; 
}

if (carselectnumber == 19)
{
carselect = "fordfg";
crownsneeded = 130; 
}

if (carselectnumber == 20)
{
carselect = "mercedese63";
crownsneeded = 140; 
}

if (carselectnumber == 21)
{
carselect = "holdenvf";
crownsneeded = 150; 
}

if (carselectnumber == 22)
{
carselect = "fordfgx";
crownsneeded = 160; 
}
}

    
//Function to instantiate the car we determined from the function above. 
public void loadcarselect()
{
// The prefab name is the car name plus "garage", for example "cortinagarage"; it must exist under
// a Resources folder.
Instantiate(Resources.Load(carselect + "garage"), loadspot.position, loadspot.rotation);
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
    // Only tarps are removed when the car is affordable. With 30 crowns, index 8 (cost 30) loses
    // its tarps, while index 9 (cost 35) keeps them and loses its headlights instead.
    if (crowns >= crownsneeded)
        {
        destroyabletarps = (GameObject.FindGameObjectsWithTag("Tarp")); 
        for(int j = 0; j < destroyabletarps.Length; j++)
            {
            Destroy(destroyabletarps[j]); 
            }
        }
    }        

public void DestroyHeadlights ()
    {
    // The exact opposite condition to DestroyTarps, so each car loses either its headlights or its
    // tarps, never both.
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
