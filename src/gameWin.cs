/*
 * Runs the level-complete screen. It requests ads, rates the finish time as one, two or three
 * stars with a matching level score, adds that score to the saved total, raises the saved count of
 * unlocked levels, and animates the screen's GUITextures in with iTween. Start calls showRating
 * first because the score and star flags it sets feed the saved total and decide which star slides
 * in. The total-score tween calls Show when it finishes, and only then does OnGUI draw the two
 * numbers. Update passes each left mouse press to MovementControl, which hit-tests the home,
 * more-games and share buttons.
 */
using UnityEngine;

public class gameWin : MonoBehaviour
{
	private GUITexture background;
	private GUITexture bgBlack;
	private GUITexture title;
	private GUITexture home;
	private GUITexture mgames;
	private GUITexture share;
	
	private GUITexture star1;
	private GUITexture star2;
	private GUITexture star3;
	
	private GUITexture scoretxt;
	private GUITexture totalscoretxt;
	
	private GUITexture scoretxtbox;
	private GUITexture totalscoretxtbox;
	
	public static int nextlevel;		
	
	Vector3 _titlePos = new Vector3(0.30f, 0.65f,1);
	Vector3 _homepos = new Vector3(0.84f, 0.08f,1);
	Vector3 _mgamespos = new Vector3(0.84f, 0.08f,1);
	Vector3 _sharepos = new Vector3(0.84f, 0.08f,1);
	
	Vector3 _scoretxtpos = new Vector3(0.15f, 0.45f,1);
	Vector3 _totalscoretxtpos = new Vector3(0.15f, 0.35f,1);
	
	Vector3 _star1pos = new Vector3(0.2f, 0.54f,1);
	Vector3 _star2pos = new Vector3(0.2f, 0.54f,1);
	Vector3 _star3pos = new Vector3(0.2f, 0.54f,1);
	
	private bool draw2Stars = false;
	private bool draw3Stars = false;
	private bool draw1Stars = false;
	private float _totalSecs;
	
	private int Score;
	private int levelscore;
	public static bool levelcomplete;
	public static int unlocklevel,maxunlocked;
	private GUIStyle textStyle = new GUIStyle();
	
	private bool isShow = false;
	
	private bool scoreDelay = false;
	
	public Font scoreFont;

    private static float customWidth = 1280f;
    private static float customHeight = 800f;
    private static Rect returnRect;
	
	/// <summary>
	/// Asks the ads manager singleton, if one exists, for a popup ad as soon as this object loads,
	/// before Start runs.
	/// </summary>
	void Awake(){
		if(OBMENOAdsManager.Instance)
		{
			OBMENOAdsManager.Instance.ShowPopupAd(GameState.LEVEL_COMPLETE);
		}
	}
	/// <summary>
	/// Start invokes this once after a 1.3 second delay, so the level-complete ad is requested a
	/// second time; CancelInvoke clears any call of this method that is still pending.
	/// </summary>
	void RequestToLoadAds(){
		if(OBMENOAdsManager.Instance)
		{
			OBMENOAdsManager.Instance.ShowAd(GameState.LEVEL_COMPLETE);
		}
		CancelInvoke("RequestToLoadAds");
	}
	
	// Use this for initialization
	void Start ()
	{
		Invoke("RequestToLoadAds", 1.3f);

		if(OBMENOAdsManager.Instance)
		{
			OBMENOAdsManager.Instance.ShowAd(GameState.LEVEL_COMPLETE);
		}
	
		// The unlock target is the level after the one just played. The saved value is only ever
		// raised, so finishing level 4 when 7 is stored leaves 7.
		unlocklevel = player.currentlevel + 1;
		showRating();
			// Adds this level's score to the saved total each time the screen starts.
			PlayerPrefs.SetInt (gameEnum.Score, PlayerPrefs.GetInt (gameEnum.Score) + levelscore);
		
		if (unlocklevel > PlayerPrefs.GetInt (gameEnum.LevelsUnlocked)) 
		{
		    PlayerPrefs.SetInt (gameEnum.LevelsUnlocked, unlocklevel);
		}
		print (PlayerPrefs.GetInt (gameEnum.LevelsUnlocked));

		background = GameObject.Find("BG").guiTexture;
		// Passing 0 for x and y means only the size is scaled, so each texture keeps its authored
		// size relative to the 1280x800 layout.
		background.pixelInset = scaledRect(0,0 ,background.pixelInset.width, background.pixelInset.height);

		title = GameObject.Find("title").guiTexture;
		title.pixelInset = scaledRect(0,0 ,title.pixelInset.width, title.pixelInset.height);

		bgBlack = GameObject.Find("bgblack").guiTexture;
		bgBlack.pixelInset =scaledRect(0,0 ,bgBlack.pixelInset.width, bgBlack.pixelInset.height);

		home = GameObject.Find("home").guiTexture;
		home.pixelInset = scaledRect(0,0 ,home.pixelInset.width, home.pixelInset.height);

		share = GameObject.Find("share").guiTexture;
		share.pixelInset = scaledRect(0,0 ,share.pixelInset.width, share.pixelInset.height);

		mgames = GameObject.Find("mgames").guiTexture;
		mgames.pixelInset = scaledRect(0,0 ,mgames.pixelInset.width, mgames.pixelInset.height);
		
		scoretxt = GameObject.Find("score").guiTexture;
		scoretxt.pixelInset = scaledRect(0, 0, scoretxt.pixelInset.width,scoretxt.pixelInset.height);

		totalscoretxt = GameObject.Find("totalscore").guiTexture;
		totalscoretxt.pixelInset = scaledRect(0, 0, totalscoretxt.pixelInset.width,totalscoretxt.pixelInset.height);
		
		star1 = GameObject.Find("1star").guiTexture;
		star1.pixelInset = new Rect(0, 0, Screen.width / 6, Screen.height / 9);
		
		star2 = GameObject.Find("2star").guiTexture;
		star2.pixelInset = new Rect(0, 0, Screen.width / 6, Screen.height / 9);
		
		star3 = GameObject.Find("3star").guiTexture;
		star3.pixelInset = new Rect(0, 0, Screen.width / 6, Screen.height / 9);
		
		iTween.FadeTo(background.gameObject, iTween.Hash("alpha", 1, "time", 0.5, "delay", 0, "easetype", "easeincubic"));
		iTween.FadeTo(bgBlack.gameObject, iTween.Hash("alpha", 0.4, "time", 0.5, "delay", 0.1, "easetype", "easeincubic"));
		
		iTween.MoveTo(title.gameObject, iTween.Hash("y", _titlePos.y, "time", 1, "delay", 0, "easetype", "easeOutElastic"));
		
		iTween.MoveTo(home.gameObject, iTween.Hash("y", _homepos.y, "time", 0.5, "delay", 1, "easetype", "easeOutQuint"));
		iTween.MoveTo(mgames.gameObject, iTween.Hash("y", _homepos.y, "time", 0.5, "delay", 1, "easetype", "easeOutQuint"));
		iTween.MoveTo(share.gameObject, iTween.Hash("y", _homepos.y, "time", 0.5, "delay", 1, "easetype", "easeOutQuint"));
		
		iTween.MoveTo(scoretxt.gameObject, iTween.Hash("y", _scoretxtpos.y, "time", 0.5, "delay", 1, "easetype", "easeOutQuint"));
		
		// Show runs when this tween ends, after its 1 second delay plus 0.5 seconds, so the score
		// numbers appear only once the text textures have slid in.
		iTween.MoveTo(totalscoretxt.gameObject, iTween.Hash("y", _totalscoretxtpos.y, "time", 0.5, "delay", 1, "easetype", "easeOutQuint", 
		                                                    "oncomplete", "Show", "oncompletetarget", gameObject));
		
		// Only the star texture that matches the flag set by showRating slides in; the others stay
		// where they were placed.
		if(draw1Stars == true)
		{
		iTween.MoveTo(star1.gameObject, iTween.Hash("y", _star1pos.y, "time", 0.5, "delay", 1, "easetype", "easeOutQuint"));
		}
		else if(draw2Stars == true)
		{
		iTween.MoveTo(star2.gameObject, iTween.Hash("y", _star2pos.y, "time", 0.5, "delay", 1, "easetype", "easeOutQuint"));
		}
		else if(draw3Stars == true)
		{
		iTween.MoveTo(star3.gameObject, iTween.Hash("y", _star3pos.y, "time", 0.5, "delay", 1, "easetype", "easeOutQuint"));
		}
	}

		// Update is called once per frame
	void Update ()
	{
		if(Input.GetMouseButtonDown(0))
		{
			MovementControl(Input.mousePosition);
		}
	}
	
	void showRating()
	{
		// Takes the absolute value of the player's time and sorts it into three bands. Up to 30
		// seconds gives three stars and 500, over 30 up to 120 gives two stars and 200, and over
		// 120 gives one star and 100. For example, 45 seconds lands in the 200 band.
		_totalSecs = System.Math.Abs(player.timeseconds);
		
		if(_totalSecs >30 && _totalSecs<=120)
		{
				draw2Stars = true;
				levelscore = 200;
		}
		else
		if(_totalSecs > 120)
		{
				draw1Stars = true;
				levelscore = 100;
		}
		else
		if(_totalSecs <=30)
		{
			draw3Stars = true;
			levelscore = 500;
		}
	}
	
	void Show ()
	{
		isShow = true;
	}
	
	void OnGUI()
	{
        // Scales all GUI drawing from the 1280x800 reference size, so the label at 750,400 appears
        // at 1500,800 on a 2560x1600 screen.
        GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3 (Screen.width / customWidth, Screen.height / customHeight, 1)); 
		
		textStyle.fontSize = 40;
		textStyle.normal.textColor = Color.cyan;
		textStyle.font = scoreFont;
		
		if(isShow == true)
		{
			GUI.Label(new Rect(750, 400, 200, 100),levelscore.ToString(), textStyle); //Score
			GUI.Label(new Rect(750, 475, 200, 100),PlayerPrefs.GetInt(gameEnum.Score).ToString(), textStyle); //totalscore
		}
		
	}
	
	void MovementControl(Vector2 position)
	{
		// The three checks are separate ifs, so a press inside overlapping rectangles triggers
		// each matching action.
		if(home.GetScreenRect().Contains(position))
		{
			Application.LoadLevel("Menu"); 
		}
		
		if(mgames.GetScreenRect().Contains(position))
		{
			print("game win moregaems");
			if(OBMENOAdsManager.Instance)
			{
				OBMENOAdsManager.Instance.ShowMoreGames();
			}
		}
		
		if(share.GetScreenRect().Contains(position))
		{
			print("game win share");
			if(OBMENOAdsManager.Instance)
			{
				OBMENOAdsManager.Instance.Share();
			}
		}
	}
    /// <summary>
    /// x and width are scaled by Screen.width/1280, and y and height by Screen.height/800. The
    /// result is also stored in the static returnRect.
    /// </summary>
    public static Rect scaledRect(float x, float y, float width, float height)
    {
        x = x * Screen.width / customWidth;
        y = y * Screen.height / customHeight;
        width = width * Screen.width / customWidth;
        height = height * Screen.height / customHeight;
        returnRect = new Rect(x, y, width, height);
        return returnRect;
    }
}
