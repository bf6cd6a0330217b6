/*
 * Shows the level-complete screen. On start it rates the finish time from player.timeseconds as
 * one, two or three stars with a level score, adds that score to the saved total and raises the
 * saved unlocked-level count. It then scales the GUITexture elements to the screen and slides them
 * in with iTween. When the last slide ends, iTween calls Show, which lets OnGUI draw the level
 * score and the saved total. Each frame, clicks are tested against the button rectangles to go
 * home, go on to plane selection, share or open more games.
 */
using UnityEngine;
using System;

public class Levelcomplete : MonoBehaviour{


/// <summary>
/// Target viewport positions. Only the y component is passed to iTween, so x comes from where each
/// object already sits in the scene.
/// </summary>
private Vector3 _titlePos=new Vector3(0.35f, 0.67f, 1f);
	private Vector3 _lvlconboxpos=new Vector3(0.01f,0.079f,1f);
	private Vector3 _homepos=new Vector3(0.84f, 0.08f, 1f);
	private Vector3 _sharepos=new Vector3(0.84f, 0.08f, 1f);
	private Vector3 _mgamespos=new Vector3(0.84f, 0.08f, 1f);
	
	
	private Vector3 _nextpos=new Vector3(0.84f, 0.21f, 1f);
	
	private Vector3 _scoretxtpos=new Vector3(0.15f, 0.45f, 1f);
	private Vector3 _totalscoretxtpos=new Vector3(0.15f, 0.35f, 1f);
	
	
	private Vector3 _star1pos=new Vector3(0.2f, 0.54f, 1f);
	private Vector3 _star2pos=new Vector3(0.2f, 0.54f, 1f);
	private Vector3 _star3pos=new Vector3(0.2f, 0.54f, 1f);
	
private GUITexture background;
private GUITexture bgBlack;	
private GUITexture title;
private GUITexture home;
private GUITexture share;

private GUITexture next;
private GUITexture mgames;
	
private GUITexture star1;
private GUITexture star2;
private GUITexture star3;

private GUITexture scoretxt;
private GUITexture totalscoretxt;

/// <summary>
/// Static so the value outlives this scene. Start copies player.currentlevel here, and the next
/// button adds one.
/// </summary>
public static int nextlevel;

private bool isShow= false;
private bool draw2Stars;
private bool draw3Stars;
private bool draw1Stars;

private float _totalSecs;

private int Score;	
private int levelscore;	
public static bool levelcomplete = false;
public static int unlocklevel,maxunlocked;
private bool scoreDelay = false;
public Font scoreFont;
private GUIStyle textStyle = new GUIStyle();
public int p,q,r,s;


static float customWidth = 1280f;
	
static float customHeight = 800f;	
	
static Rect returnRect;

	void Awake()
	{
		Debug.Log("game play");
		if(OBMENOAdsManager.Instance)
		{
			OBMENOAdsManager.Instance.ShowPopupAd(GameState.LEVEL_COMPLETE);
		}
	}
	
	void RequestToLoadAds()
	{
		if(OBMENOAdsManager.Instance)
		{
			OBMENOAdsManager.Instance.ShowAd(GameState.LEVEL_COMPLETE);
		}
		CancelInvoke("RequestToLoadAds");
	}
void Start () {
		// The banner request is delayed 1.3 seconds after the pop-up shown in Awake.
		Invoke ("RequestToLoadAds",1.3f);
		levelcomplete = true;
		nextlevel = player.currentlevel;
		unlocklevel = nextlevel;
		// The level after the one just finished, e.g. finishing level 3 gives 4. It is saved below
		// only when it exceeds the stored count, so replaying an earlier level never lowers
		// progress.
		unlocklevel++;
		
		
		// Must run before the score is saved and before the star tweens below, since it sets
		// levelscore and the draw flags they read.
		showRating();
		
		PlayerPrefs.SetInt(gameEnum.Score,PlayerPrefs.GetInt(gameEnum.Score) + levelscore);
		
		if(unlocklevel > PlayerPrefs.GetInt(gameEnum.LevelsUnlocked))
		{
			PlayerPrefs.SetInt(gameEnum.LevelsUnlocked,unlocklevel);
		}
		
		background = GameObject.Find("BG").guiTexture;
       // scaledRect(0,0,w,h) keeps the inset at the origin and rescales the designed size; e.g. a
       // 640-pixel width on a 1920-wide screen becomes 640*1920/1280 = 960.
       background.pixelInset =  scaledRect(0,0,background.gameObject.guiTexture.pixelInset.width,background.gameObject.guiTexture.pixelInset.height);

       bgBlack = GameObject.Find("bgblack").guiTexture;
       bgBlack.pixelInset = scaledRect(0,0,bgBlack.gameObject.guiTexture.pixelInset.width,bgBlack.gameObject.guiTexture.pixelInset.height);


		
		title = GameObject.Find("title").guiTexture;
		title.pixelInset = scaledRect(0,0,title.gameObject.guiTexture.pixelInset.width,title.gameObject.guiTexture.pixelInset.height);
		
		
		
		next = GameObject.Find("nextlevel").guiTexture;
		next.pixelInset = scaledRect(0,0,next.gameObject.guiTexture.pixelInset.width,next.gameObject.guiTexture.pixelInset.height);
		
		
		home = GameObject.Find("home").guiTexture;
		home.pixelInset = scaledRect(0,0,home.gameObject.guiTexture.pixelInset.width,home.gameObject.guiTexture.pixelInset.height);
		
		share = GameObject.Find("share").guiTexture;
		share.pixelInset = scaledRect(0,0,share.gameObject.guiTexture.pixelInset.width,share.gameObject.guiTexture.pixelInset.height);
		
		
		mgames = GameObject.Find("mgames").guiTexture;
		mgames.pixelInset = scaledRect(0,0,mgames.gameObject.guiTexture.pixelInset.width,mgames.gameObject.guiTexture.pixelInset.height);
		
		
		scoretxt = GameObject.Find("score").guiTexture;
		scoretxt.pixelInset = scaledRect(0,0,scoretxt.gameObject.guiTexture.pixelInset.width,scoretxt.gameObject.guiTexture.pixelInset.height);
		
		totalscoretxt = GameObject.Find("totalscore").guiTexture;
		totalscoretxt.pixelInset = scaledRect(0,0,totalscoretxt.gameObject.guiTexture.pixelInset.width,totalscoretxt.gameObject.guiTexture.pixelInset.height);

        star1 = GameObject.Find("1star").guiTexture;
        // Stars are sized from the screen directly with integer division, e.g. 1280x800 gives 213
        // by 88 pixels.
        star1.pixelInset = new Rect(0,0,Screen.width/6,Screen.height/9);

        star2 = GameObject.Find("2star").guiTexture;
        star2.pixelInset = new Rect(0,0,Screen.width/6,Screen.height/9);

        star3 = GameObject.Find("3star").guiTexture;
        star3.pixelInset = new Rect(0,0,Screen.width/6,Screen.height/9);


		
		
		
		iTween.FadeTo(background.gameObject,iTween.Hash("alpha",1,"time",0.5,"delay",0,"easetype","easeincubic"));
		iTween.FadeTo(bgBlack.gameObject,iTween.Hash("alpha",0.4,"time",0.5,"delay",0.1,"easetype","easeincubic"));
		iTween.MoveTo(title.gameObject,iTween.Hash("y",_titlePos.y,"time",1,"delay",0,"easetype","easeOutElastic"));
		iTween.MoveTo(home.gameObject,iTween.Hash("y",_homepos.y,"time",0.5,"delay",1,"easetype","easeOutQuint"));
		iTween.MoveTo(share.gameObject,iTween.Hash("y",_sharepos.y,"time",0.5,"delay",1,"easetype","easeOutQuint"));
		iTween.MoveTo(mgames.gameObject,iTween.Hash("y",_mgamespos.y,"time",0.75,"delay",1,"easetype","easeOutQuint"));
		iTween.MoveTo(next.gameObject,iTween.Hash("y",_nextpos.y,"time",1,"delay",1,"easetype","easeOutQuint"));
		iTween.MoveTo(scoretxt.gameObject,iTween.Hash("y",_scoretxtpos.y,"time",0.5,"delay",1,"easetype","easeOutQuint"));
		// Its oncomplete calls Show on this object after the 1-second delay and the 0.5-second
		// move. Only from then does OnGUI draw the scores.
		iTween.MoveTo(totalscoretxt.gameObject,iTween.Hash("y",_totalscoretxtpos.y,"time",0.5,"delay",1,"easetype","easeOutQuint","oncomplete","Show","oncompletetarget",this.gameObject));
		
		// Only the star texture matching the rating slides in; the other two stay where the scene
		// placed them.
		if(draw1Stars){
		
			iTween.MoveTo(star1.gameObject,iTween.Hash("y",_star1pos.y,"time",0.5,"delay",1,"easetype","easeOutQuint"));
		}

		else if(draw2Stars) {

			iTween.MoveTo(star2.gameObject,iTween.Hash("y",_star2pos.y,"time",0.5,"delay",1,"easetype","easeOutQuint"));
		}

		else if(draw3Stars) {
			
			iTween.MoveTo(star3.gameObject,iTween.Hash("y",_star3pos.y,"time",0.5,"delay",1,"easetype","easeOutQuint"));
		}
		


	
		}

	void Show(){
		isShow = true;
	}

	void Update ()
	{
		if(Input.GetMouseButtonDown (0))
		{
			
			MovementControl(Input.mousePosition);
		}
	
	}
	/// <summary>
	/// Thresholds on the absolute elapsed seconds: up to 40 gives three stars and 500, above 40 up
	/// to 130 gives two stars and 200, and above 130 gives one star and 100. For example, 95
	/// seconds yields 200.
	/// </summary>
	void showRating()
	{
		
		_totalSecs = Mathf.Abs(player.timeseconds);
		
		 
		if(_totalSecs > 40 && _totalSecs <= 130)
		{
			draw2Stars = true;
			
			levelscore = 200;
			
		}
		else if(_totalSecs > 130)
		{
			draw1Stars = true;
			
			levelscore = 100;
		}
		else if(_totalSecs <= 40)
		{
			draw3Stars = true;
			
			levelscore = 500;
		}
		
	}
	
	private void OnGUI()
	{
		
		// Scales GUI coordinates from the 1280x800 design space, so the label rectangles below are
		// in design pixels on any screen.
		GUI.matrix = Matrix4x4.TRS (new Vector3(0, 0,0), Quaternion.identity, new Vector3 (Screen.width / customWidth, Screen.height / customHeight, 1));
		
		
		
		textStyle.fontSize =40;
		textStyle.normal.textColor = Color.cyan;
		textStyle.font = scoreFont;
		
		 
		if(isShow){
		
		GUI.Label(new Rect(750,400,200,100),levelscore.ToString(),textStyle);

			
		// The total is read back from PlayerPrefs each frame, so it already includes the score
		// added in Start.
		GUI.Label(new Rect(750,475,200,100),PlayerPrefs.GetInt(gameEnum.Score).ToString(),textStyle);
		
		
			
		}
	}
	
	/// <summary>
	/// Each button is tested independently against the click position in screen pixels from
	/// GetScreenRect.
	/// </summary>
	void MovementControl(Vector2 position)
	{
	
		if(home.GetScreenRect().Contains (position))
		{
			Application.LoadLevel("Menu");
		}
			
		if(next.GetScreenRect().Contains (position))
		{
			// Static state set here outlives the scene change: nextlevel moves past the finished
			// level, and waypoints.islanded is reset before Loading runs.
			nextlevel++;
			
			
			selectedBikeData.cameFromLevelCompeter=true;
			Loading.levelName = "PlaneSelection";
			waypoints.islanded = false;

			Application.LoadLevel ("Loading");
		}
		
		if(share.GetScreenRect().Contains (position))
		{
			Debug.Log("LC share");
			if(OBMENOAdsManager.Instance)
			{
				OBMENOAdsManager.Instance.Share();
			}
		}
		
		if(mgames.GetScreenRect().Contains (position))
		{
			Debug.Log("LC moregames");
			if(OBMENOAdsManager.Instance)
			{
				OBMENOAdsManager.Instance.ShowMoreGames();
			}
		}
		
			
	}
	
	
	
	

	/// <summary>
	/// Maps a rectangle from 1280x800 design pixels to the current screen, axis by axis; e.g.
	/// (0,0,320,200) on 2560x1600 becomes (0,0,640,400). It also stores the result in the shared
	/// static returnRect.
	/// </summary>
	public static Rect scaledRect(float x, float y, float width, float height) {
        
        
        x = x * Screen.width / customWidth;
        y = y * Screen.height / customHeight;
        width = width * Screen.width / customWidth;
        height = height * Screen.height / customHeight;
        
        returnRect = new Rect(x, y, width, height);
        
        return returnRect;
    }
}
