/*
 * Drives a wheel-collider car each physics step from static input: accelerate and brake flags read
 * from multitouch, a reverse flag from changetexture, steering.angle and the horizontal axis.
 * FixedUpdate turns these into motor torque scaled by the current gear ratio, picks a gear from
 * the front wheels' rpm through shiftgears, and sets the front steer angles. It also publishes
 * elapsed physics time, the driver's position and the level number in static fields, and
 * collisions decide whether the fail or complete scene loads. A held mouse button runs
 * MovementControl, which can open the pause screen and resets front-wheel grip depending on
 * whether the wheels spin backward.
 */
using UnityEngine;
using System.Collections;

public class player : MonoBehaviour {

	public WheelCollider frontleft;
	public WheelCollider frontright;
	public WheelCollider rearleft;
	public WheelCollider rearright;

	public static int camview = 1;
	public float steerstrength = 30.0f;
	public float speed;

	/// <summary>
	/// Indexed by currentgear, so it needs at least one entry. A higher ratio raises the computed
	/// engine rpm and lowers the torque sent to the wheels.
	/// </summary>
	public float[] gearratio;//The ratio for each gear selected

	public int currentgear;//The current gear selected

	private int appropriategear;

	private float engrpm;

	public float maxengrpm = 3000f;

	public float minengrpm = 1000f;

	public Transform com;

	private bool isaccelarate;
	private bool isbrake;
	private float steeringangle;
	private bool isreverse;


	private float engtorque = 250;
	private float mass = 1000;



	private bool levelfail;
	private bool levelcomplete;
	private string Gearvalue;

	private GameObject driver;
	public static Vector3 drivepos;
	public static Quaternion driverrotation;

	public static float timeseconds;
	public static int currentlevel;
	public static bool skip;
	string levelname;

	private GUITexture pausebg;
	public static  bool gamepause;
	private Vector3 pausePos  = new Vector3 (0.21f,0.3f,1f);
	/// <summary>
	/// Design resolution that scaledRect maps from.
	/// </summary>
	private static float customWidth = 1280;
	private static float customHeight = 800;
	public GUIStyle pauseStyle ;
	private GUITexture pausesymbol;
	public Texture2D camsymbol;
	private float currentspeed;

	private float slipForwardFriction;
	private float slipSidewayFriction;

	private float myForwardFriction;
	private float mySidewayFriction;

	private float accel;

	void Awake()
	{
		// Both insets are rescaled from their 1280x800 design size to this screen. The pause
		// background stays hidden until MovementControl shows it.
		pausesymbol = GameObject.Find ("pause").guiTexture;
		pausesymbol.pixelInset = scaledRect (0,0,pausesymbol.gameObject.guiTexture.pixelInset.width,pausesymbol.gameObject.guiTexture.pixelInset.height);


		pausebg = GameObject.Find("pausescreen").guiTexture;
		pausebg.pixelInset = scaledRect (0, 0, pausebg.gameObject.guiTexture.pixelInset.width, pausebg.gameObject.guiTexture.pixelInset.height);
		pausebg.gameObject.SetActive (false);

	}
	
	
	private static Rect returnRect;
	/// <summary>
	/// Multiplies x and width by Screen.width/1280, and y and height by Screen.height/800. On a
	/// 1920x1200 screen a 128 by 80 inset becomes 192 by 120. The result is also kept in the static
	/// returnRect.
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
	void Start () {
		    
		// Lowering the centre of mass by 1.5 units makes the body less prone to roll over.
		rigidbody.centerOfMass += new Vector3 (0, -1.5f,0);
		timeseconds = 0;
		skip = false;
		// The wheel's own stiffness, read once, so that going forward again restores it after a
		// reverse slip.
		myForwardFriction = frontleft.forwardFriction.stiffness;
		mySidewayFriction = frontleft.sidewaysFriction.stiffness ;

	}


	void FixedUpdate () {


		// Inside FixedUpdate, Time.deltaTime is the fixed step, so timeseconds counts physics time
		// since Start.
		timeseconds += Time.deltaTime;
		slipForwardFriction = 0.05f;
		slipSidewayFriction = 0.022f;


		// The input values are sampled once per physics step and held in fields for the torque and
		// steering code below.
		isaccelarate = multitouch.accelG ;
		isbrake = multitouch.deAccelG ;
		steeringangle =steering.angle;
		isreverse = changetexture.swipegear;
		print ("isaccc" + isaccelarate);
		print ("isbrake" + isbrake);

		// Adds a downward force of ten times the gravity vector on every step.
		rigidbody.AddForce (Physics.gravity * 10f);


		// This is the average front-wheel rpm times the current ratio. Wheels at 400 and 600 rpm
		// in a 3.0 gear give 1500.
		engrpm = (frontleft.rpm + frontright.rpm) / 2 * gearratio [currentgear];//Get engine rpm to change gear

		shiftgears ();

		if (isaccelarate)
		{
			if(isreverse)
			{
				// Reverse uses a fixed -0.1 throttle. At ratio 2.5 the front wheels get -10 and
				// the rear wheels -5.
				accel =-0.1f;
				frontleft.motorTorque = ((engtorque/gearratio [currentgear]) * accel);
				frontright.motorTorque = ((engtorque/gearratio [currentgear]) * accel);
				rearleft.motorTorque = ((engtorque/gearratio [currentgear]) * accel)/2 ;
				rearright.motorTorque = ((engtorque/gearratio [currentgear]) * accel)/2 ;
				
			}
			else
			{
				accel = 0.25f;
				
				// Going forward, the front wheels get 250/ratio*0.25 and the rear half of it, which
				// is 25 and 12.5 at ratio 2.5.
				frontleft.motorTorque = ((engtorque/gearratio [currentgear]) * accel);
				frontright.motorTorque = ((engtorque/gearratio [currentgear]) * accel);
				rearleft.motorTorque=((engtorque/gearratio [currentgear]) * accel)/2;
				rearright.motorTorque=((engtorque/gearratio [currentgear]) * accel)/2;
				
			}
			
		} 
		else if (isbrake){
			// Each braking step removes a tenth: 0.25, 0.225, 0.2025, forward or in reverse, and
			// the wheels' torque follows it.
			accel = accel - ( accel/ 10f);
			frontleft.motorTorque = ((engtorque/gearratio [currentgear]) * accel);
			frontright.motorTorque = ((engtorque/gearratio [currentgear]) * accel);
			rearleft.motorTorque = ((engtorque/gearratio [currentgear]) * accel)/2 ;
			rearright.motorTorque = ((engtorque/gearratio [currentgear]) * accel)/2 ;
		}
		else if(isbrake == false && isaccelarate == false)
		{
			// With neither pedal pressed, the velocity is zeroed on every step, so the car stops
			// at once instead of coasting. The wheels keep whatever motor torque they last had.
			rigidbody.velocity = Vector3.zero;

		}
		// The arrow keys and the steering wheel's angle add up, limited to -30..30 degrees.
		frontleft.steerAngle = Mathf.Clamp(steerstrength * Input.GetAxis ("Horizontal") + steeringangle, -30, 30);
		frontright.steerAngle = Mathf.Clamp(steerstrength * Input.GetAxis ("Horizontal") + steeringangle, -30, 30);
		
		
		// The driver object is looked up by name on every step. drivepos copies its position, but
		// driverrotation takes the car's own rotation.
		driver = GameObject.Find("Driverpositionnew");//Find the character's position
		drivepos= driver.transform.position;
		driverrotation= transform.rotation;
		
		
		levelname = Application.loadedLevelName;//Gets the current leel laoded name
		print ("levelname" + levelname);


		// The scene name is read as a five-character prefix followed by a number, so "LEVEL7"
		// gives 7. A shorter name, or non-digits after the prefix, makes int.Parse throw.
		currentlevel = int.Parse(levelname.Substring(5));

		print ("level :: " +  currentlevel);
		
		
		// After Destination is hit, the completion scene loads on the next step, unless an
		// obstacle hit has already set levelfail.
		if (!levelfail) {
			if (levelcomplete == true) {
				Application.LoadLevel ("levelcomplete");
			}
		}
		

		// Only a held mouse button runs MovementControl, so currentspeed and front grip update
		// only while it is pressed.
		if (Input.GetMouseButton(0))
		{
			MovementControl (Input.mousePosition);
			

		}

	}//fixed update
	

	void OnCollisionEnter(Collision col) 
	{
		// Contact with an object named exactly "obstacle" loads the fail scene at once.
		if (col.gameObject.name == "obstacle") 
		{
			print ("Level fail");
			levelfail = true;
			Application.LoadLevel("levelfail");
			print ("collie" + col.gameObject);
			
		}
		if (col.gameObject.name == "Destination") 
		{
			levelcomplete = true;
			print ("Level clear");


		}
		
	}

	void MovementControl(Vector2 position)
	{
		
		// Setting Time.timeScale to 0 halts the physics steps, and with them this script's
		// driving, while the pause screen is shown.
		if(pausesymbol.GetScreenRect().Contains(position))
		{
			pausebg.gameObject.SetActive(true);
			Time.timeScale =0;
			
			
			
		}
		
		// Speed takes the sign of rpm, so it is negative when the wheel turns backward. For
		// example, radius 0.4 at 250 rpm gives 6*0.4*250*60/1000 = 36.
		currentspeed = 6 *frontleft.radius * frontleft.rpm * 60 / 1000;//Gets current speed of the vehicle
		ReverseSlip ();
		
	}
	
	void OnGUI()
	{
		GUIStyle myButtonStyle = new GUIStyle();
		myButtonStyle.padding = new RectOffset( 0, 0, 0, 0);
		
		if(GUI.Button(new Rect(Screen.width/16,Screen.height/16,Screen.width/8,Screen.height/8),camsymbol,myButtonStyle))
		{
			// Each press cycles the view 1, 2, 3, then back to 1. The label shows the current
			// number.
			if(camview < 3)
			{
				camview++;
			}
			else 
			{
				
				camview = 1;
				
			}
			
			
		}
		GUI.Label(new Rect(Screen.width/3,Screen.height/32,Screen.width/4,Screen.height/4), camview.ToString());
	}
	
	IEnumerator wait(float sec) {
		yield return new WaitForSeconds(sec);
	}
	
	/// <summary>
	/// When engine rpm reaches the maximum, this takes the first gear from index 0 whose ratio
	/// keeps front-left rpm times ratio under the maximum. With ratios {3, 2, 1} and 1200 wheel
	/// rpm, 3600 fails and 2400 selects gear 1. When rpm falls to the minimum, it searches from the
	/// top gear down for a product above the minimum. If nothing fits, the gear is unchanged.
	/// </summary>
	void shiftgears() //This function shifts gear
	{
		if(engrpm >= maxengrpm)
		{
			var gear = currentgear;
			for(int i=0; i<gearratio.Length; i++)
			{
				if(frontleft.rpm * gearratio[i] < maxengrpm)
				{
					gear = i;
					break;
				}
			}
			currentgear = gear;
		}
		if(engrpm <= minengrpm)
		{
			appropriategear = currentgear;
			for(int j=gearratio.Length-1; j>=0; j--)
			{
				if(frontleft.rpm * gearratio[j] > minengrpm)
				{
					appropriategear = j;
					break;
				}
			}
			currentgear = appropriategear;
		}
		
		
	}
	
	void ReverseSlip()
	{
		// Backward spin sets front stiffness to 0.05 forward and 0.022 sideways, the values
		// FixedUpdate assigns. Otherwise the stiffness read in Start is put back.
		if (currentspeed < 0) {
			SetFrontSlip(slipForwardFriction,slipSidewayFriction);
			
		} else {
			SetFrontSlip(myForwardFriction,mySidewayFriction);
			
			
		}
		
	}
	void SetRearSlip(float currentForwardFriction ,float currentSidewayFriction)
	{
		float rearLeftTempForwardFriction = rearleft.forwardFriction.stiffness;
		float rearRightTempForwardFriction = rearright.forwardFriction.stiffness;
		
		float rearLeftTempSidewayFriction = rearleft.sidewaysFriction.stiffness;
		float rearRightTempSidewayFriction = rearright.sidewaysFriction.stiffness;
		
		rearLeftTempForwardFriction = currentForwardFriction;
		rearRightTempForwardFriction = currentForwardFriction;
		
		rearLeftTempSidewayFriction = currentSidewayFriction;
		rearRightTempSidewayFriction = currentSidewayFriction;
		
	}
	/// <summary>
	/// Only stiffness changes; the rest of each friction curve stays as the wheel had it, and both
	/// front wheels get the same values.
	/// </summary>
	void SetFrontSlip(float currentForwardFriction,float currentSidewayFriction)
	{
		// The curves are copied, changed and set back, since a wheel hands out copies.
		WheelFrictionCurve frontLeftTempForwardFriction = frontleft.forwardFriction;
		WheelFrictionCurve frontRightTempForwardFriction = frontright.forwardFriction;
		
		WheelFrictionCurve frontLeftTempSidewayFriction = frontleft.sidewaysFriction;
		WheelFrictionCurve frontRightTempSidewayFriction = frontright.sidewaysFriction;
		
		frontLeftTempForwardFriction.stiffness = currentForwardFriction;
		frontRightTempForwardFriction.stiffness = currentForwardFriction;
		
		frontRightTempSidewayFriction.stiffness = currentSidewayFriction;
		frontLeftTempSidewayFriction.stiffness = currentSidewayFriction;
		
		frontleft.forwardFriction = frontLeftTempForwardFriction;
		frontright.forwardFriction = frontRightTempForwardFriction;
		frontleft.sidewaysFriction = frontLeftTempSidewayFriction;
		frontright.sidewaysFriction = frontRightTempSidewayFriction;
		
	}

}//class
