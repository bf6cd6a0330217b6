using UnityEngine;

//this script uses scripted movements and turning using simple GUI movent input
public class multitouch1 : MonoBehaviour
{
	#region fields
	//classic variables for both gameobjects
	
	
	public static bool deAccelG;
	public static bool gearG;
	
	public GUITexture Gbrake;
	public GUITexture GDrivee;
	public GUITexture Ggear;
	
	public bool DriveBackwards;
	public bool Drive;

	private int BTouchCount;
    private bool Released;
	#endregion
	public GUITexture texture;
	public static float angle;
	public Vector2 size = new Vector2(128,128);
	
	Rect rect;
	private Vector2 pivot;
	private Vector2 pos = new Vector2(0,0);
	
	private bool rotating;
	private float initialMouseAngle;
	
	private bool steertouch;
	public static bool accelG=false;
	
	void MovementControl(Vector2 position)
	{
		if (GDrivee.GetScreenRect().Contains(position))
		{
			accelG = true;
			print ("accelaration");
		}
		
		
		
		
		if (Gbrake.GetScreenRect().Contains(position))
		{
			deAccelG = true;
			print ("deaccelaration");
		}
		// gearG flips once when a touch or the mouse comes onto Ggear; holding it there flips
		// nothing more. BTouchCount counts this frame's presses on Ggear.
		if (Ggear.GetScreenRect().Contains(position) && BTouchCount++ == 0 && Released)
		{
			if(gearG==false)
			{
				gearG = true;
				
			}
			else if(gearG==true)
			{
				gearG =false;
			}
		}
		
		
		
		if(rect.Contains(position))
		{
			steertouch = true;
			print ("steer touch" + steertouch);
		}
		
	}
	
	void Start()
	{
		gearG = false;
		UpdateSettings();
		// Buttons are square and sized from screen width alone. At 1280 pixels wide each is 106
		// pixels across.
		GDrivee.pixelInset = new Rect(0,0,Screen.width/12,Screen.width/12 );
		Gbrake.pixelInset = new Rect(0,0,Screen.width/12,Screen.width/12);
		Ggear.pixelInset = new Rect(0,0,Screen.width/12,Screen.width/12);


	}


	void UpdateSettings()
	{	

		// At 1280x800 this gives pos (160,400), rect (96,336,128,128) and pivot (160,400). The
		// rect is centred on height/2, so it covers the same rows whether y counts from the top or
		// the bottom. That lets bottom-origin touch positions be tested against it.
		pos = new Vector2(Screen.width/8, Screen.height/2);
		
		rect = new Rect(pos.x - size.x * 0.5f, pos.y - size.y * 0.5f, size.x, size.y);
		pivot = new Vector2(rect.xMin + (rect.width * 0.5f),  rect.yMin + (rect.height * 0.5f));
	}
	
		void OnGUI ()
	{
		// Recomputed on every GUI pass in the editor, so a resized game view moves the steering
		// area.
		if (Application.isEditor) UpdateSettings();
		
		if(steertouch==true)
		{
			var backup = GUI.matrix;
			
			GUIUtility.RotateAroundPivot(angle, pivot);
			GUI.matrix = backup;
		}
		
	} // ONGUI
	
	// this function takes input from screen touch
	void Update ()
	{
		print ("value of gear" + gearG);
		// Cleared each frame, so these flags stay true only while a touch, click or key is held on
		// them. gearG is never cleared and keeps its toggled value.
		accelG = false;
		deAccelG = false;
		// Released: nothing pressed Ggear in the frame before.
		Released = BTouchCount == 0;
		BTouchCount = 0;
		Input.multiTouchEnabled = true;
		for (int i = 0; i < Input.touchCount; i++)
		{
			MovementControl (Input.touches[i].position);
			
		}
		
		if ( Input.GetMouseButton(0))
		{
			MovementControl (Input.mousePosition);
		}
		//for pc
		if(Input.GetKey(KeyCode.UpArrow))
		{
			accelG=true;

				print ("SpaceGotPressed");
			
		}
		if(Input.GetKey(KeyCode.DownArrow))
		{
			deAccelG=true;
			
			print ("SpaceGotPressed");
			
		}
		
	} // UPDATE
	
	
} // CLASS CLOSE
