/*
 * Draws a steering-wheel texture with immediate-mode GUI and turns it while the mouse drags around
 * its centre. The drag angle in degrees goes in the static angle, which returns to 0 when the
 * button is released.
 */
using UnityEngine;

//this script uses scripted movements and turning using simple GUI movent input
public class steering : MonoBehaviour
{
	#region fields
	//classic variables for both gameobjects
		public Texture2D texture;

	
	#endregion
	
	public Vector2 size = new Vector2(128,128);
	
	
	Rect rect;
	private Vector2 pivot;
	private Vector2 pos = new Vector2(0,0);
	
	private bool rotating;
	private float initialMouseAngle;
	
	
	public static float angle = 0;
	private bool nowLerp;
	
	void Start()
	{
		UpdateSettings();
		
		
	}
	void UpdateSettings()
	{
		
		
		// The box is centred on the object's local x and y, used directly as GUI pixels. A 128 by
		// 128 size at (200, 300) spans 136 to 264 across.
		pos = new Vector2(transform.localPosition.x, transform.localPosition.y);
		
		rect = new Rect(pos.x - size.x * 0.5f, pos.y - size.y * 0.5f, size.x, size.y);
		
		pivot = new Vector2(rect.xMin + (rect.width * 0.5f),  rect.yMin + (rect.height * 0.5f));
		
	}
	
	void OnGUI ()
	{
		
		if (Application.isEditor) UpdateSettings();
		
		
		Vector2 touchPos = Input.mousePosition;
		
		// Flips y because Input counts from the bottom of the screen and GUI from the top.
		touchPos.y = Screen.height- touchPos.y;
		if(Input.GetMouseButtonDown(0) && rect.Contains (touchPos))
		{
			
			Vector2 rot = touchPos - pivot;
			// Storing this offset keeps the wheel from jumping. Grabbing at 90 degrees while angle
			// is 0, then dragging to 120 degrees, gives 30.
			initialMouseAngle = Mathf.Atan2(rot.y , rot.x) - (angle * Mathf.Deg2Rad);
			rotating = true;
		}
		else if(Input.GetMouseButton(0) && rotating)
		{
			Vector2 rot = touchPos - pivot;
			angle = ((Mathf.Atan2(rot.y, rot.x) - initialMouseAngle) * Mathf.Rad2Deg);
			print ("value of angle" + angle);
		}
		else if(Input.GetMouseButtonUp(0))
		{
			angle = 0;
			rotating = false;
		}
		
		var backup = GUI.matrix;
		GUIUtility.RotateAroundPivot(angle, pivot);
		
		GUI.DrawTexture(rect, texture);
		
		
			
		
		GUI.matrix = backup;
		
		
	}
	void Update ()
	{
		
	}
	
	
} // CLASS CLOSE
