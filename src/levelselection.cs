/*
 * Drives the level-select screen. Start loads a locked and an unlocked texture from Resources,
 * marks level 1 unlocked and the rest locked, then checkLevelsLockStatus swaps in the unlocked
 * texture for every level up to the saved LevelsUnlocked count. On each click, Update casts a ray
 * from the main camera through the pointer and accepts a level, found by the hit object's name,
 * when the saved count reaches its number. goToOtherLevel then hands the chosen name to the
 * Loading scene, unless the cameFromLevelCompeter flag is set, in which case it only clears the
 * flag.
 */
using UnityEngine;

public class Levelselection : MonoBehaviour {
	
	public static string selectedlevel;
	private GameObject f1btns;
	private GameObject f2btns;
	
	private Shader shader1;
	
	private Texture2D before;
	private Texture2D after;
	
	
	GameObject level1,level2,level3,level4,
	level5,level6,level7,level8,level9,level10;
	
	/// <summary>
	/// Static so unlockShareBike can hide it without an instance. It is only assigned in Start, so
	/// that call needs this scene to have started.
	/// </summary>
	static GameObject fbShareButton;
	
	RaycastHit hit= new RaycastHit();
	
	Ray ray=new Ray();
	
	GameObject fiveUnlock,sevenUnlock,eightUnlock,nineUnlock;
	
	int bikesUnlocked;
	
	/// <summary>
	/// Static and read by goToOtherLevel: while true, the next level pick is consumed without
	/// loading anything.
	/// </summary>
	public static bool cameFromLevelCompeter;
	
	public static selectedBikeData mee;
	
	GameObject fbShare;
	
	
	void Start () {
		
		// Resets the static click counter held by SelectCar each time this screen opens.
		SelectCar.clickCount = 0;
		
		before = Resources.Load("lock") as Texture2D;
		
		after = Resources.Load("unlock") as Texture2D;
		
		
		level1 = GameObject.Find("Level1");
		// Level 1 always shows the unlocked texture and, in Update, needs no saved-count check.
		level1.transform.renderer.material.mainTexture = after;
		
		level2 = GameObject.Find("Level2");
		level2.transform.renderer.material.mainTexture =before;
		
		level3 = GameObject.Find("Level3");
		level3.transform.renderer.material.mainTexture = before;
		
		level4 = GameObject.Find("Level4");
		level4.transform.renderer.material.mainTexture = before;
		
		level5 = GameObject.Find("Level5");
		level5.transform.renderer.material.mainTexture = before;
		
		level6 = GameObject.Find("Level6");
		level6.transform.renderer.material.mainTexture = before;
		
		level7 = GameObject.Find("Level7");
		level7.transform.renderer.material.mainTexture = before;
		
		level8 = GameObject.Find("Level8");
		level8.transform.renderer.material.mainTexture = before;
		
		level9 = GameObject.Find("Level9");
		level9.transform.renderer.material.mainTexture = before;
		
		level10 = GameObject.Find("Level10");
		level10.transform.renderer.material.mainTexture = before;
			
		fiveUnlock = GameObject.Find("5Unlock");
		sevenUnlock = GameObject.Find("7Unlock");
		eightUnlock = GameObject.Find("8Unlock");
		nineUnlock = GameObject.Find("9Unlock");
		fbShareButton = GameObject.Find("fbshare");
		


		checkLevelsLockStatus();
		
		
	}
	
	void move (Vector2 position)
	{
	}
	void Update ()
	{
		if(Input.GetMouseButtonDown (0))
		{
			move(Input.mousePosition);
			
		ray=Camera.main.ScreenPointToRay(Input.mousePosition);
			
			// Only colliders within 100 units of the camera are hit. The name comparisons below
			// depend on the scene objects being named Level1 to Level10.
			if(Physics.Raycast(ray,out hit,100f))
			{
				if(hit.transform.name=="Level1"){
					
						selectedlevel = "LEVEL1";
					
						Debug.Log(selectedlevel+"got selected");
						
						goToOtherLevel();
					}
				
				if(hit.transform.name=="Level2"){
				// Level n opens once the saved count is at least n; e.g. a count of 4 accepts
				// Level2 to Level4 and ignores clicks on Level5 and above.
				if(PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 2){
			
				
				
				level2.transform.renderer.material.mainTexture = after;
				selectedlevel="LEVEL2";
				
				goToOtherLevel();
				
		
					}
				}
				
				if(hit.transform.name=="Level3"){
					
								if(PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 3)
									{
								
										level3.transform.renderer.material.mainTexture = after;
										selectedlevel="LEVEL3";
					
										goToOtherLevel();
				
								}
				}
					
				if(hit.transform.name=="Level4"){
					if(PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 4)
					{
				
						level4.transform.renderer.material.mainTexture = after;
						selectedlevel="LEVEL4";
					
						goToOtherLevel();
				
				}
				}
				
				if(hit.transform.name=="Level5"){
					if(PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 5)
					{
						level5.transform.renderer.material.mainTexture = after;
						selectedlevel="LEVEL5";
					
						goToOtherLevel();
				
				
				}
				}
				
					
				if(hit.transform.name=="Level6"){
					if(PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 6){
						level6.transform.renderer.material.mainTexture = after;
						selectedlevel="LEVEL6";
					
						goToOtherLevel();
				
				
				
				}
				}
				
					
				if(hit.transform.name=="Level7"){
					if(PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 7)
					{
						level7.transform.renderer.material.mainTexture = after;
						selectedlevel="LEVEL7";
					
						goToOtherLevel();
				
				
				
				}
				}
				
				if(hit.transform.name=="Level8"){
					if(PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 8)
					{
						level8.transform.renderer.material.mainTexture = after;
						selectedlevel="LEVEL8";
					
						goToOtherLevel();
				
				
				
				}
				}
				if(hit.transform.name=="Level9"){
					if(PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 9)
					{
						level9.transform.renderer.material.mainTexture = after;
						selectedlevel="LEVEL9";
					
						goToOtherLevel();
				
				
				
				}
					
				}
				if(hit.transform.name=="Level10"){
					if(PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 10)
					{
						level10.transform.renderer.material.mainTexture = after;
						selectedlevel="LEVEL10";
					
						goToOtherLevel();
				
				
				
				}
				}
			}
		}
		
	}
	
	/// <summary>
	/// With the flag clear, Loading.levelName receives the LEVELn string and the Loading scene is
	/// loaded. With the flag set, this click only clears it, so a second pick is needed to leave
	/// the screen.
	/// </summary>
	void goToOtherLevel()
	{
		
		if (cameFromLevelCompeter == false)
		{
			
			
			
			Loading.levelName = selectedlevel;
			
			Application.LoadLevel("Loading");
		}
		
		else
		{
			
			cameFromLevelCompeter=false;
			
		}
	}
	
	/// <summary>
	/// Each threshold is checked separately against the same saved count, so a count of 6 unlocks
	/// the textures of levels 2 through 6. A missing key reads as 0 and leaves them all locked.
	/// </summary>
	public void checkLevelsLockStatus()
	{
		
		fbShare =GameObject.Find("fbshare");
		
		
		
		
		
		
		if(PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 2 )
		{
			level2.transform.renderer.material.mainTexture = after;
		}
		
		if(PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 3 )
		{
			level3.transform.renderer.material.mainTexture = after;
		}
		
		if(PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 4 )
		{
			level4.transform.renderer.material.mainTexture = after;
		}
		
		if(PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 5 )
		{
			level5.transform.renderer.material.mainTexture = after;
		}
		
		if(PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 6 )
		{
			level6.transform.renderer.material.mainTexture = after;
		}
		
		if(PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 7 )
		{
			level7.transform.renderer.material.mainTexture = after;
		}
		
		if(PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 8 )
		{
			level8.transform.renderer.material.mainTexture = after;
		}
		
		if(PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 9 )
		{
			level9.transform.renderer.material.mainTexture = after;
		}
		
		if(PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 10 )
		{
			level10.transform.renderer.material.mainTexture = after;
		}
	}
	
	public static void unlockShareBike()
	{
		
		
		
		
		fbShareButton.SetActive(false);
		
		
	}
}
