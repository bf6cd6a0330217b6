/*
 * Runs the vehicle selection screen. Start sizes the screen's GUI textures, marks flights as
 * unlocked in PlayerPrefs from the saved count of unlocked levels, and hides the lock and
 * completion textures for those flights. Update turns a click on a 3D object into a selection,
 * stored in the static selectedbike, which outlives the scene load that follows. Update also swaps
 * the name and details textures to match SelectCar.clickCount and whichever flight object is
 * active. mee holds the most recently started instance for static access.
 */
using UnityEngine;

public class selectedBikeData : MonoBehaviour {

	public static string selectedbike;
	
	RaycastHit hit  = new RaycastHit();
	Ray ray = new Ray();
	
	private GameObject flight11;
	private GameObject flight21;
	private GameObject flight31;
	private GameObject flight41;
	private GameObject flight51;
	
	private GUITexture bg;
	private GUITexture flightname;
	private GUITexture flightdetails;
	private GUITexture store;
	
	private GUITexture lockTex2;
	private GUITexture lockTex3;
	private GUITexture lockTex4;
	private GUITexture lockTex5;
	
	private GUITexture complete2;
	private GUITexture complete3;
	private GUITexture complete6;
	private GUITexture complete9;
	
	private GUITexture unlocktwo;
	private GUITexture unlockthree;
	private GUITexture unlockfour;
	private GUITexture unlockfive;
	
	private int bikesUnlocked;
	


	/// <summary>
	/// When true, picking a flight goes straight to the next level instead of the loading scene,
	/// and the pick clears the flag.
	/// </summary>
	public static bool cameFromLevelCompeter;

	/// <summary>
	/// Design resolution that scaledRect maps from.
	/// </summary>
	private static float customWidth = 1280;
	private static float customHeight = 800;
	public static selectedBikeData mee ;
	// Use this for initialization
	void Start () {
		
		// The background fills the whole screen, and the store button is a sixth of the screen
		// wide.
		bg = GameObject.Find("BG").guiTexture;
		bg.guiTexture.pixelInset =new Rect (0,0,Screen.width,Screen.height);
		
		store = GameObject.Find ("store").guiTexture;
		store.guiTexture.pixelInset = new Rect (0,0,Screen.width/6,Screen.width/19);
		
		lockTex2 = GameObject.Find ("lock2").guiTexture;
		lockTex3 = GameObject.Find ("lock3").guiTexture;
		lockTex4 = GameObject.Find ("lock4").guiTexture;
		lockTex5 = GameObject.Find ("lock5").guiTexture;
		
		complete2 = GameObject.Find("complete2").guiTexture;
		complete3 = GameObject.Find("complete3").guiTexture;
		complete6 = GameObject.Find("complete6").guiTexture;
		complete9 = GameObject.Find("complete9").guiTexture;
		
		flight11 = GameObject.Find("flight1.1");
		flight21 = GameObject.Find("flight2.1");
		flight31 = GameObject.Find("flight3.1");
		flight41 = GameObject.Find("flight4.1");
		flight51 = GameObject.Find("flight5.1");
		flightname = GameObject.Find("flightname").guiTexture;
		
		// The first Update that matches a flight replaces this size, for example with width/5 by
		// width/25 for the first flight.
		flightname.pixelInset = new Rect(0,0,Screen.width/5.5f,Screen.width/24);
		
		
		
		flightdetails = GameObject.Find("flightdetails").guiTexture;
		flightdetails.pixelInset = new Rect(0,0,Screen.width/5.5f,Screen.width/6.5f);
		
		
		flightname.guiTexture.texture = Resources.Load("flightnames/f11name") as Texture2D;
		flightdetails.guiTexture.texture = Resources.Load("flightnames/f11details") as Texture2D;
		
		// Resetting clickCount to 0 makes the first flight's name and details show first.
		SelectCar.clickCount=0;
		
		mee = this;
		
		
		
		// These look up the same objects as lockTex2 to lockTex5. The lockTex fields get rescaled,
		// and these fields are the ones hidden.
		unlocktwo = GameObject.Find("lock2").guiTexture;
		unlockthree = GameObject.Find("lock3").guiTexture;
		unlockfour = GameObject.Find("lock4").guiTexture; 
		unlockfive= GameObject.Find("lock5").guiTexture;
	
		
		// Unlocked-level counts above 2, 3, 6 and 9 unlock flights 2 to 5, each by setting three
		// string keys to "true". For example, a count of 7 unlocks flights 2, 3 and 4. A missing
		// key reads as 0, so nothing is unlocked.
		if(PlayerPrefs.GetInt(gameEnum.LevelsUnlocked)>2)
		{
			PlayerPrefs.SetString(gameEnum.flight21unlocked,"true");
			PlayerPrefs.SetString(gameEnum.flight22unlocked,"true");
			PlayerPrefs.SetString(gameEnum.flight23unlocked,"true");
		}
		if(PlayerPrefs.GetInt(gameEnum.LevelsUnlocked)>3)
		{
			PlayerPrefs.SetString(gameEnum.flight31unlocked,"true");
			PlayerPrefs.SetString(gameEnum.flight32unlocked,"true");
			PlayerPrefs.SetString(gameEnum.flight33unlocked,"true");
		
		}
		if(PlayerPrefs.GetInt(gameEnum.LevelsUnlocked)>6)
		{
						PlayerPrefs.SetString(gameEnum.flight41unlocked,"true");
						PlayerPrefs.SetString(gameEnum.flight42unlocked,"true");
						PlayerPrefs.SetString(gameEnum.flight43unlocked,"true");
		
		}
		if(PlayerPrefs.GetInt(gameEnum.LevelsUnlocked)>9)
		{
			PlayerPrefs.SetString(gameEnum.flight51unlocked,"true");
			PlayerPrefs.SetString(gameEnum.flight52unlocked,"true");
			PlayerPrefs.SetString(gameEnum.flight53unlocked,"true");
		
		}
		
		
		checkBikesLockStatus ();
		
	}
	
	// Update is called once per frame
	void Update () {
		
		
		// Only the frame the button goes down counts. The ray from the main camera reaches 100
		// units, and the hit object's name decides the selection.
		if (Input.GetMouseButtonDown (0)) {
		
			//shooting a ray from the mouse position to screen
			ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			
			if(Physics.Raycast (ray, out hit ,100)){
				
				// Flights 11, 12 and 13 need no unlock, while each later flight checks the same
				// threshold as Start. The names are distinct, so at most one branch loads a level
				// per click.
				if(hit.transform.name == "flight11")
				{
					
					selectedbike = "flight11";
				
				  	goToOtherLevel();
					
				}
				if(hit.transform.name == "flight12")
				{
					
					selectedbike = "flight12";
						goToOtherLevel();
				}
				if(hit.transform.name == "flight13")
				{
					
					selectedbike = "flight13";
	
			
				  	goToOtherLevel();
				}
				if(hit.transform.name == "flight21" && PlayerPrefs.GetInt(gameEnum.LevelsUnlocked)>2)
				{
					
					selectedbike = "flight21";
					
					
				   goToOtherLevel();
				}

				
				if(hit.transform.name == "flight31" && PlayerPrefs.GetInt(gameEnum.LevelsUnlocked)>3)
				{
					
					selectedbike = "flight31";
				
					goToOtherLevel();
				}
				
				
				if(hit.transform.name == "flight41" && PlayerPrefs.GetInt(gameEnum.LevelsUnlocked)>6)
				{
					
					selectedbike = "flight41";
					
					 goToOtherLevel();
				}
				
				
				if(hit.transform.name == "flight51" && PlayerPrefs.GetInt(gameEnum.LevelsUnlocked)>9)
				{
					
					selectedbike = "flight51";
					
					 goToOtherLevel();
				}
				
				
			}
		}//
		
		//for dynamic changing the flight name and its details
		//we assign a static variable clickcount to the value at which the element is clicked
		
		if(flight11.gameObject.activeInHierarchy  &&  SelectCar.clickCount == 0)
		{
			// On every frame, the name plate and details are loaded again for the flight matching
			// clickCount, but only while that flight's object is active. The plate height differs
			// per flight.
			flightname.guiTexture.pixelInset = new Rect(0,0,Screen.width/5,Screen.width/25);
			flightname.guiTexture.texture = Resources.Load("flightnames/f11name") as Texture2D;
			flightdetails.guiTexture.texture =  Resources.Load("flightnames/f11details") as Texture2D;
			
			
			
		}
		
		if(flight21.gameObject.activeInHierarchy  &&  SelectCar.clickCount == 1)
		{
			// clickCount values 1 to 4 map to flights 2 to 5 in the same way.
			flightname.guiTexture.pixelInset = new Rect(0,0,Screen.width/5,Screen.width/28);
			flightname.guiTexture.texture = Resources.Load("flightnames/f21name") as Texture2D;
			flightdetails.guiTexture.texture =  Resources.Load("flightnames/f21details") as Texture2D;
			
			
			
		}
		if(flight31.gameObject.activeInHierarchy  &&  SelectCar.clickCount == 2)
		{
			
			flightname.guiTexture.pixelInset = new Rect(0,0,Screen.width/5f,Screen.width/40);
			flightname.guiTexture.texture = Resources.Load("flightnames/f31name") as Texture2D;
			flightdetails.guiTexture.texture =  Resources.Load("flightnames/f31details") as Texture2D;
			
			
			
			
		}
		if(flight41.gameObject.activeInHierarchy  &&  SelectCar.clickCount == 3)
		{
			
			
			flightname.guiTexture.pixelInset = new Rect(0,0,Screen.width/5f,Screen.width/40);
			flightname.guiTexture.texture = Resources.Load("flightnames/f41name") as Texture2D;
			flightdetails.guiTexture.texture =  Resources.Load("flightnames/f41details") as Texture2D;
			
			
			
			
		}
		if(flight51.gameObject.activeInHierarchy  &&  SelectCar.clickCount == 4)
		{
			
			
			flightname.guiTexture.pixelInset = new Rect(0,0,Screen.width/5,Screen.width/25);
			flightname.guiTexture.texture = Resources.Load("flightnames/f51name") as Texture2D;
			flightdetails.guiTexture.texture =  Resources.Load("flightnames/f51details") as Texture2D;
			
			
		}
		
	}//
	
	
	/// <summary>
	/// Coming from level completion, this loads the scene named LEVEL plus Levelcomplete.nextlevel,
	/// such as LEVEL4, and clears the flag so the next pick goes through the Loading scene instead.
	/// </summary>
	void goToOtherLevel()
	{

		if(cameFromLevelCompeter)
		{
			Application.LoadLevel("LEVEL" + Levelcomplete.nextlevel);
			cameFromLevelCompeter=false;
		}
		else
		{

			Loading.levelName = "LEVELSELECTION";//because bike is selected in level selection screen
			Application.LoadLevel("Loading");//this will load the level according to levelselection
		}
	}


	/// <summary>
	/// Rescales each lock and completion texture from its current inset to this screen, then hides
	/// both for every flight whose threshold the saved count passes. A count of 4 hides the lock2
	/// and lock3 pairs and leaves 4 and 5 shown.
	/// </summary>
	public void checkBikesLockStatus()
	{
		
		lockTex2.guiTexture.pixelInset = scaledRect (0, 0, lockTex2.gameObject.guiTexture.pixelInset.width, lockTex2.gameObject.guiTexture.pixelInset.height);
		lockTex3.guiTexture.pixelInset = scaledRect (0, 0, lockTex3.gameObject.guiTexture.pixelInset.width, lockTex3.gameObject.guiTexture.pixelInset.height);
		lockTex4.guiTexture.pixelInset = scaledRect (0,0, lockTex4.gameObject.guiTexture.pixelInset.width,lockTex4.gameObject.guiTexture.pixelInset.height);
		lockTex5.guiTexture.pixelInset = scaledRect (0, 0, lockTex5.gameObject.guiTexture.pixelInset.width, lockTex5.gameObject.guiTexture.pixelInset.height);
		
		
		complete2.guiTexture.pixelInset = scaledRect (0, 0, complete2.gameObject.guiTexture.pixelInset.width, complete2.gameObject.guiTexture.pixelInset.height);
		complete3.guiTexture.pixelInset = scaledRect (0, 0, complete3.gameObject.guiTexture.pixelInset.width, complete3.gameObject.guiTexture.pixelInset.height);
		complete6.guiTexture.pixelInset = scaledRect (0,0, complete6.gameObject.guiTexture.pixelInset.width,complete6.gameObject.guiTexture.pixelInset.height);
		complete9.guiTexture.pixelInset = scaledRect (0, 0, complete9.gameObject.guiTexture.pixelInset.width, complete9.gameObject.guiTexture.pixelInset.height);
		
		
		if(PlayerPrefs.GetInt(gameEnum.LevelsUnlocked)>2)
		{
			
			unlocktwo .gameObject.SetActive(false);
			
			complete2.gameObject.SetActive(false);
			
		}
		if(PlayerPrefs.GetInt(gameEnum.LevelsUnlocked)>3)
		{
			
			unlockthree.gameObject.SetActive(false);
			
			complete3.gameObject.SetActive(false);
		}
		if(PlayerPrefs.GetInt(gameEnum.LevelsUnlocked)>6)
		{
			
			unlockfour.gameObject.SetActive(false);
			
			complete6.gameObject.SetActive(false);
		}
		if(PlayerPrefs.GetInt(gameEnum.LevelsUnlocked)>9)
		{
			
			unlockfive.gameObject.SetActive(false);
			
			complete9.gameObject.SetActive(false);
		}
		
		
		
	}//

	public static void unlockShareBike()
	{
	}
	
	
	private static Rect returnRect;
	/// <summary>
	/// Same mapping as player.scaledRect: on a 1280x800 screen the rect is unchanged, and at
	/// 640x400 every value halves.
	/// </summary>
	public static Rect scaledRect(float x, float y, float width, float height)
	{
		x=x * Screen.width/customWidth;
		y=y * Screen.height/customHeight;
		width=width * Screen.width/customWidth;
		height=height * Screen.height/customHeight;
		
		
		returnRect = new Rect(x, y, width, height);
		return returnRect;
		
	}
	
	
	
}//
