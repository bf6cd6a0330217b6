/*
 * When a level is failed, this screen shows a popup ad in Awake and then, in Start, adds
 * levelscore to the saved total score and raises the saved unlocked-level count if unlocklevel is
 * higher. Start then finds the screen's GUITextures by name, rescales them from a 1280x800 layout
 * to the real screen, fades in the backgrounds and slides in the title and buttons with iTween. A
 * banner ad is requested 1.1 seconds later. Each mouse press in Update is tested against the home,
 * retry and more-games rectangles.
 */
using UnityEngine;

public class levelfail : MonoBehaviour 
{
	#region OnGui scaling

	
	/// <summary>
	/// Design resolution used by scaledRect. Each size is multiplied by the ratio of real screen
	/// size to these values.
	/// </summary>
	private static float customWidth = 1280.0f;
	private static float customHeight = 800.0f;
	/// <summary>
	/// Shared static scratch value that scaledRect overwrites on every call. Rect is a struct, so
	/// callers get their own copy.
	/// </summary>
	private static Rect returnRect;

	#endregion OnGui scaling

	//Texture
	private GUITexture background;
	private GUITexture crashbg;
	private GUITexture home;
	private GUITexture retry;
	private GUITexture title;
	private GUITexture mgames;

	//Other
	private int nextlevel;
	private float _totalSecs;
	private int Score;
	private int levelscore;
	public static bool levelcomplete;
	
	//Next Level unlocking and locking.
	public static int unlocklevel;
	/// <summary>
	/// Written elsewhere. Start only copies it to PlayerPrefs when it is larger, so this screen
	/// never lowers the saved unlocked count.
	/// </summary>
	public static int maxunlocked;
	
	//Scrore
	private bool scoreDelay;
	public Font scoreFont; 

	//text animation
	private Vector3 _titlePos = new Vector3(0.12f,0.7f,1);
	/// <summary>
	/// Only the y component is used. MoveTo tweens just the vertical viewport position (0 to 1) of
	/// each GUITexture's transform.
	/// </summary>
	private Vector3 _homepos = new Vector3(0.84f,0.11f,1);
	private Vector3 _retrypos = new Vector3(0.84f,0.11f,1);
	private Vector3 _mgamespos = new Vector3(0.84f,0.11f,1);
	private Vector3 _nextpos = new Vector3(0.84f,0.15f,1);
	
	/// <summary>
	/// The popup ad is skipped when no ads manager instance exists.
	/// </summary>
	void Awake() 
	{
		if(OBMENOAdsManager.Instance)
		{
			OBMENOAdsManager.Instance.ShowPopupAd(GameState.LEVEL_FAIL);
		}
	}
	
	// Use this for initialization
	void Start () 
	{
		Invoke("RequestToLoadAds", 1.1f);
		//Save Stats
		PlayerPrefs.SetInt(gameEnum.Score, PlayerPrefs.GetInt(gameEnum.Score) + levelscore);
		if(unlocklevel > PlayerPrefs.GetInt(gameEnum.LevelsUnlocked))
		{
			PlayerPrefs.SetInt(gameEnum.LevelsUnlocked, unlocklevel);
		}

		print(PlayerPrefs.GetInt(gameEnum.LevelsUnlocked));

		// Each name must match an active object in the scene, or Find returns null and the next
		// line throws.
		background = GameObject.Find("BG").guiTexture;
		// The origin is reset to 0,0 and only the inset size set in the editor is scaled, so the
		// transform alone places the texture.
		background.pixelInset = scaledRect(0,0, background.gameObject.guiTexture.pixelInset.width, background.gameObject.guiTexture.pixelInset.height);

		crashbg = GameObject.Find("CrashBg").guiTexture;
		crashbg.pixelInset = scaledRect(0,0,crashbg.gameObject.guiTexture.pixelInset.width , crashbg.gameObject.guiTexture.pixelInset.height);
		
		title = GameObject.Find("title").guiTexture;
		title.pixelInset = scaledRect(0,0, title.gameObject.guiTexture.pixelInset.width, title.gameObject.guiTexture.pixelInset.height);

		home = GameObject.Find("home").guiTexture;
		home.pixelInset = scaledRect(0,0, home.gameObject.guiTexture.pixelInset.width, home.gameObject.guiTexture.pixelInset.height);

		retry = GameObject.Find("retry").guiTexture;
		retry.pixelInset = scaledRect(0,0, retry.gameObject.guiTexture.pixelInset.width, retry.gameObject.guiTexture.pixelInset.height);

		mgames = GameObject.Find("mgames").guiTexture;
		mgames.pixelInset = scaledRect(0,0, mgames.gameObject.guiTexture.pixelInset.width, mgames.gameObject.guiTexture.pixelInset.height);

		// MOVE
		iTween.FadeTo (background.gameObject, iTween.Hash("alpha", 1, "time", .5, "delay", 0, "easetype", "easeincubic"));
		iTween.FadeTo (crashbg.gameObject, iTween.Hash("alpha", 1, "time", .5, "delay", 0, "easetype", "easeincubic"));
			
		//Texts animation
		iTween.MoveTo (title.gameObject, iTween.Hash("y",_titlePos.y,"time",1f,"delay",0f,"easetype","easeOutElastic"));
		// The buttons wait 1 second, so they start moving after the title's 1-second elastic drop.
		iTween.MoveTo (home.gameObject, iTween.Hash("y",_homepos.y,"time",0.75f,"delay",1f,"easetype","easeOutQuint"));
		iTween.MoveTo (retry.gameObject, iTween.Hash("y",_retrypos.y,"time",0.75f,"delay",1f,"easetype","easeOutQuint"));
		iTween.MoveTo (mgames.gameObject, iTween.Hash("y",_mgamespos.y,"time",0.75f,"delay",1f,"easetype","easeOutQuint"));
	}
	
	void RequestToLoadAds()
	{
		if(OBMENOAdsManager.Instance)
		{
			OBMENOAdsManager.Instance.ShowAd(GameState.LEVEL_FAIL);
		}
		CancelInvoke("RequestToLoadAds");
	}
	
	// Update is called once per frame
	void Update () 
	{
		if (Input.GetMouseButtonDown(0))
		{
			MovementControl(Input.mousePosition);
		}
	}
	
	void OnGUI()
	{
	}	
	
	/// <summary>
	/// The position is in screen pixels, the same space as GetScreenRect. The checks are separate
	/// ifs, so overlapping rectangles would fire more than one action.
	/// </summary>
	void MovementControl(Vector2 position)
	{
		// Get home button hit
		if(home.GetScreenRect().Contains(position))
		{
			Application.LoadLevel("Menu");
		}
		// Get retry button hit
		if(retry.GetScreenRect().Contains(position))
		{
			// For example, a player.currentlevel of 3 gives "LEVEL3" for the Loading scene to
			// open. Clearing islanded keeps multitouch from showing the landing controls in the
			// restarted level.
			Loading.levelName = "LEVEL" + player.currentlevel;
			waypoints.islanded = false;
			Application.LoadLevel("Loading");
		}
		if (mgames.GetScreenRect().Contains(position))
		{
			print("Levelfail Moregames");
			if(OBMENOAdsManager.Instance)
			OBMENOAdsManager.Instance.ShowMoreGames();
		}
	}
		
	/// <summary>
	/// Scaled the rect.
	/// </summary>
	public static Rect scaledRect (float x, float y, float width, float height)
	{
		// For example, on a 1920x1200 screen a 200x100 inset becomes 200*1920/1280 = 300 wide and
		// 100*1200/800 = 150 high.
		x = x*Screen.width / customWidth;
        y = y*Screen.height / customHeight;
        width = width*Screen.width / customWidth;
        height = height*Screen.height / customHeight;
        returnRect = new Rect(x,y, width, height);
        return returnRect;
    }
}
