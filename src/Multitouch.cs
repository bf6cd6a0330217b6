/*
 * Turns held touches, a held left mouse button and the up/down arrow keys into static accelerate
 * and brake flags. Update clears both flags at the start of every frame, so each is true only
 * while its input is held. The on-screen drive and brake buttons stay hidden until
 * waypoints.islanded becomes true.
 */
using UnityEngine;

public class multitouch : MonoBehaviour
{
	public static bool accelG;
	public static bool deAccelG;
	public static bool gearG;

	public GUITexture Gbrake;
	public GUITexture GDrivee;
	private GameObject gearsetup;
	public bool DriveBackwards;
	public bool Drive;
	private int BTouchCount;
	private bool Released;

	public static GameObject controls;
	private void MovementControl(Vector2 position)
	{
		// Taps are ignored while the control panel is hidden.
		if(controls.activeInHierarchy)
		{
			if (GDrivee.GetScreenRect().Contains(position))
			{
				accelG= true;
			}
			if (Gbrake.GetScreenRect().Contains(position))
			{
				print(Gbrake.name);
				deAccelG=true;
			}
		}
	}
	
	void Start () 
	{
		print("game play");
		if(OBMENOAdsManager.Instance)
		{
			OBMENOAdsManager.Instance.ShowAd(GameState.GAME_PLAY);
		}
		gearG = false;

		// Button sizes are fractions of the screen, for example 1280/9 = 142 pixels wide for
		// drive.
		GDrivee.pixelInset = new Rect(0, 0, (Screen.width/9), Screen.height/3.5f);
		Gbrake.pixelInset = new Rect(0, 0, (Screen.width/12), Screen.height/6);

		controls = GameObject.Find("NewPlayareabtns");
		controls.SetActive(false);



	}
	
	void Update()
	{
		// Clearing first makes the flags reflect only this frame's input.
		accelG = false;
		deAccelG = false;
		// The play-area buttons show once the plane has landed.
		if (waypoints.islanded)
		{
			controls.SetActive(true);
		}
		
		// Multi-touch lets drive and brake be held at once. Each touch is tested separately below.
		Input.multiTouchEnabled = true;
		
				
		for(var i = 0; i < Input.touchCount; i++)
		{
			MovementControl(Input.touches[i].position); 
		}

		if(Input.GetMouseButton(0))
		{
			MovementControl(Input.mousePosition);
		}

		if (Input.GetKey(KeyCode.UpArrow))
		{
			accelG= true;
			
		}
		if(Input.GetKey(KeyCode.DownArrow))
		{
			deAccelG=true;
		}

	}
}
