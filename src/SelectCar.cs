using UnityEngine;

/// <summary>
/// Plane-selection carousel. clickCount is the plane shown, 0 to 4; a tap on next or previous
/// steps it, and selectedBikeData's name and details panel follows it.
/// </summary>
public class SelectCar : MonoBehaviour
{
	public static int clickCount;

	public GUITexture next;
	public GUITexture previous;

	void Update ()
	{
		if (Input.GetMouseButtonDown(0))
		{
			MovementControl(Input.mousePosition);
		}
	}

	void MovementControl(Vector2 position)
	{
		if (next.GetScreenRect().Contains(position) && clickCount < 4)
		{
			clickCount++;
		}
		if (previous.GetScreenRect().Contains(position) && clickCount > 0)
		{
			clickCount--;
		}
	}
}
