/*
 * The main menu shows a popup ad in Awake and a banner ad in Start. It then writes default
 * PlayerPrefs values for any missing keys: ads flag, unlocked levels, score, per-flight unlock
 * flags and a few others. It counts menu visits in a static counter and lays out the textures,
 * stretching the background to the full screen and scaling the rest from 1280x800. Finally it
 * animates the textures in. A press on the play button goes through the Loading scene to
 * PlaneSelection, and the more-games button hands off to the ads manager.
 */
using UnityEngine;


//Script loads new leveel  when player clicks on buttons, it also deals with new level unlocking
public class menu : MonoBehaviour
{	
	#region OnGui scaling
	
	/// <summary>
	/// Same 1280x800 design size as levelfail. scaledRect scales against it.
	/// </summary>
	private static float customWidth = 1280.0f;
	private static float customHeight = 800.0f;
	private static Rect returnRect;

	#endregion OnGui scaling


	//Texture
	private GUITexture menuBg;
	private GUITexture title;
	private GUITexture playBtn;
	private GUITexture parking;
	private GUITexture dlogo;
	private GUITexture moregames;
	/// <summary>
	/// Static, so it lasts across scene loads for the whole run but is not saved between launches.
	/// Start adds one on every visit to the menu.
	/// </summary>
	public static int showedtimes;
	//GUI Text
	private float y;
	
	//Color
	public Color selectedOverColor;

	//text animation
	private Vector3 _titlePos = new Vector3(0.15f,0.65f,1);
	/// <summary>
	/// Only y is tweened, so the differing z values do not affect the animation.
	/// </summary>
	private Vector3 _playPos = new Vector3(0.4f,0.25f,2);
	private Vector3 _mGamesPos = new Vector3(0.4f,0.12f,0);
	void Awake() 
	{
		if(OBMENOAdsManager.Instance)
		{
			OBMENOAdsManager.Instance.ShowPopupAd(GameState.MENU);
		}
	}
	
	void Start()
	{
		if(OBMENOAdsManager.Instance)
		{
			OBMENOAdsManager.Instance.ShowAd(GameState.MENU);
		}

		// The HasKey guards write defaults only when a key is absent, so existing progress is
		// never overwritten.
		if (!PlayerPrefs.HasKey(gameEnum.NoAds))
		{
			// Flags are stored as the strings "false"/"true" rather than ints, so readers must
			// compare strings.
			PlayerPrefs.SetString(gameEnum.NoAds, "false");
		}
		if (!PlayerPrefs.HasKey(gameEnum.LevelsUnlocked))
		{
			// A value of 1 means the level grid opens only level 1, since its check needs at least
			// n for level n.
			PlayerPrefs.SetInt(gameEnum.LevelsUnlocked,1);
		}
		if (!PlayerPrefs.HasKey(gameEnum.Score))
		{
			PlayerPrefs.SetInt(gameEnum.Score,0);
		}
		if (!PlayerPrefs.HasKey(gameEnum.flight21unlocked))
		{
			PlayerPrefs.SetString(gameEnum.flight21unlocked, "false");
		}
		if (!PlayerPrefs.HasKey(gameEnum.flight22unlocked))
		{
			PlayerPrefs.SetString(gameEnum.flight22unlocked, "false");
		}
		if (!PlayerPrefs.HasKey(gameEnum.flight23unlocked))
		{
			PlayerPrefs.SetString(gameEnum.flight23unlocked, "false");
		}
		if (!PlayerPrefs.HasKey(gameEnum.flight31unlocked))
		{
			PlayerPrefs.SetString(gameEnum.flight31unlocked, "false");
		}
		if (!PlayerPrefs.HasKey(gameEnum.flight32unlocked))
		{
			PlayerPrefs.SetString(gameEnum.flight32unlocked, "false");
		}
		if (!PlayerPrefs.HasKey(gameEnum.flight33unlocked))
		{
			PlayerPrefs.SetString(gameEnum.flight33unlocked, "false");
		}
		if (!PlayerPrefs.HasKey(gameEnum.flight41unlocked))
		{
			PlayerPrefs.SetString(gameEnum.flight41unlocked, "false");
		}
		if (!PlayerPrefs.HasKey(gameEnum.flight42unlocked))
		{
			PlayerPrefs.SetString(gameEnum.flight42unlocked, "false");
		}
		if (!PlayerPrefs.HasKey(gameEnum.flight43unlocked))
		{
			PlayerPrefs.SetString(gameEnum.flight43unlocked, "false");
		}
		if (!PlayerPrefs.HasKey(gameEnum.flight51unlocked))
		{
			PlayerPrefs.SetString(gameEnum.flight51unlocked, "false");
		}
		if (!PlayerPrefs.HasKey(gameEnum.flight52unlocked))
		{
			PlayerPrefs.SetString(gameEnum.flight52unlocked, "false");
		}
		if (!PlayerPrefs.HasKey(gameEnum.flight53unlocked))
		{
			PlayerPrefs.SetString(gameEnum.flight53unlocked, "false");
		}
		// This key is a literal string rather than a gameEnum constant.
		if (!PlayerPrefs.HasKey("newgamename"))
		{
			PlayerPrefs.SetString("newgamename", "somegame");
		}
		if (!PlayerPrefs.HasKey(gameEnum.gplusclicked))
		{
			PlayerPrefs.SetString(gameEnum.gplusclicked, "false");
		}


		showedtimes ++;
		
		menuBg = GameObject.Find("MenuBg").guiTexture;
		// The background is set to the exact screen size rather than scaled, so it fills any
		// aspect ratio.
		menuBg.pixelInset =  new Rect(0,0, Screen.width,Screen.height);

		playBtn = GameObject.Find("PlayBtn").guiTexture;
		playBtn.pixelInset = scaledRect(0, 0, playBtn.gameObject.guiTexture.pixelInset.width, playBtn.gameObject.guiTexture.pixelInset.height);

		moregames = GameObject.Find("mgames").guiTexture;
		moregames.pixelInset = scaledRect(0, 0, moregames.gameObject.guiTexture.pixelInset.width, moregames.gameObject.guiTexture.pixelInset.height);

		title = GameObject.Find("Title").guiTexture;
		title.pixelInset = scaledRect(0, 0, title.gameObject.guiTexture.pixelInset.width, title.gameObject.guiTexture.pixelInset.height);

		// MOVE
		iTween.FadeTo (menuBg.gameObject, iTween.Hash("alpha", 1, "time", .5, "delay", 0, "easetype", "easeincubic"));
		//Texts animation
		iTween.FadeTo (title.gameObject, iTween.Hash("alpha", 1, "time", 1, "delay", .2, "easetype", "easeincubic")); 
		iTween.MoveTo (title.gameObject, iTween.Hash("y",_titlePos.y,"time",1,"delay",0,"easetype","easeOutElastic"));
		iTween.MoveTo (playBtn.gameObject, iTween.Hash("y",_playPos.y,"time",1f,"delay",1f,"easetype","easeOutQuint"));
		// The more-games button takes 2 seconds to arrive, versus 1 second for play, so it lands
		// after the play button.
		iTween.MoveTo (moregames.gameObject, iTween.Hash("y",_mGamesPos.y,"time",2f,"delay",1f,"easetype","easeOutQuint"));

	}
	
	// Update is called once per frame
	void Update () 
	{
		if (Input.GetMouseButtonDown(0))
		{
			MovementControl(Input.mousePosition);
		}
	}
	
	void MovementControl(Vector2 position)
	{
		// Play does not open PlaneSelection directly. The Loading scene reads levelName and loads
		// it.
		if(playBtn.GetScreenRect().Contains(position))
		{
			Loading.levelName = "PlaneSelection";
			Application.LoadLevel("Loading");
		}
		
		if (moregames.GetScreenRect().Contains(position))
		{
			if(OBMENOAdsManager.Instance)
				OBMENOAdsManager.Instance.ShowMoreGames();
		}
	}

	/// <summary>
	/// Scaled the rect.
	/// </summary>
	public static Rect scaledRect (float x, float y, float width, float height)
	{
		// For example, at 1024x768 a 400x100 inset becomes 400*1024/1280 = 320 wide and
		// 100*768/800 = 96 high.
		x = x*Screen.width / customWidth;
		y = y*Screen.height / customHeight;
		width = width*Screen.width / customWidth;
		height = height*Screen.height / customHeight;
		returnRect = new Rect(x,y, width, height);
		return returnRect;
	}
	
	void OnGUI()
	{
	}
}
