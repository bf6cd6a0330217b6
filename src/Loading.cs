using UnityEngine;

/// <summary>
/// Loading screen: it loads the scene that the previous screen named in levelName.
/// </summary>
public class Loading : MonoBehaviour
{
	public static string levelName;

	void Start ()
	{
		Application.LoadLevel(levelName);
	}
}
