/*
 * Moves this object toward scene points w1 to w4 in turn and advances once it is within
 * waypointRadius of the current one. Along the way it raises static flags for camera and landing
 * state. Reaching w4, or player.skip being set, pins it at w4 and marks it landed.
 */
using UnityEngine;
using System.Collections;

public class waypoints : MonoBehaviour
{
	public Transform[] waypoints1;
	
	private Transform _transform;
	
	private bool loop; 
	private float speed;
	
	public float waypointRadius = 1f;
	
	private Vector3 currentHeading = new Vector3();
	private Vector3 targetHeading = new Vector3();
	
	private int targetwaypoint;
	public static bool islanded = false;
	public static bool camerachange = false;
	public static bool cam8 = false;
	public static bool tyrestraight = false;
	

	void Start ()
	{	
		// The inspector array must already hold at least four slots; these lines only fill them.
		waypoints1[0] = GameObject.Find("w1").transform;
		waypoints1[1] = GameObject.Find("w2").transform;
		waypoints1[2] = GameObject.Find("w3").transform;
		waypoints1[3] = GameObject.Find("w4").transform;
		_transform = transform;
		targetwaypoint = 0;	
		islanded = false;
		camerachange = false;
		cam8 = false;
		tyrestraight = false;
	
	}
	
	void Update ()
	{  if(player.currentlevel!=80){
		speed = 45;}
		else if(player.currentlevel == 80){
			speed = 20;
		}
				if (Vector3.Distance(_transform.position,waypoints1[targetwaypoint].position)<=waypointRadius){
			targetwaypoint++;
			
			// Past the end it stays on index 3, so w4 remains the target.
			if(targetwaypoint>= waypoints1.Length){
				targetwaypoint=3;
			}
		}
		if(targetwaypoint == 1)
			cam8 = true;
		if(targetwaypoint == 2)
			camerachange = true;		
		  if(targetwaypoint == 3)
			{
			   StartCoroutine(wait());
			   tyrestraight = true;
			   speed = 50;
			    if(speed >= 0){
				// Speed is always 50 here, so it becomes 50 - 50/1.75, about 21.4, for the final
				// approach.
				speed = speed - speed/1.75f;
				}
		}

		_transform.position = Vector3.MoveTowards(_transform.position,waypoints1[targetwaypoint].position,Time.deltaTime * (speed));
		
		// Exact equality is reached because MoveTowards stops on the target instead of
		// overshooting.
		if(_transform.position==waypoints1[3].position)
		{
			camerachange = false;
			islanded = true;
			print("speed decrease");
			player.skip = true;
			
		}
		else
		{
			islanded = false;
		}

		if(player.skip == true)
		{
			_transform.position = waypoints1 [3].position;
			camerachange = false;
			islanded = true;
		}
		
	}
	IEnumerator wait()

	{

		yield return new WaitForSeconds (1.5f);

	}
}
