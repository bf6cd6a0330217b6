/*
 * Draws a level-select grid of ten IMGUI buttons, in three rows of three plus one more. Pressing
 * button n loads scene "LEVELn", but only if the unlocked count read from PlayerPrefs at Start is
 * at least n. Level 1 has no check and always loads.
 */
using UnityEngine;

public class levels : MonoBehaviour 
{
	/// <summary>
	/// Read once in Start, so an unlock saved while this scene is open is not seen until the scene
	/// reloads.
	/// </summary>
	private int levelsunlocked;
	
	// Use this for initialization
	void Start () 
	{
		levelsunlocked = PlayerPrefs.GetInt(gameEnum.LevelsUnlocked);
	}
	
	// Update is called once per frame
	void Update () 
	{
	}
	
	void OnGUI()
	{
		// The rectangles are rebuilt on every OnGUI call, so they follow resolution changes.
		// Screen.width/6 is integer division, for example 1280/6 = 213. Columns sit at 1/6, 1/3
		// and 1/2 of the width, and each button is 1/8 of the screen wide and high.
		Rect level1rect = new Rect(Screen.width /6,Screen.height / 8,Screen.width / 8,Screen.height / 8);
		Rect level2rect = new Rect(Screen.width /3,Screen.height / 8,Screen.width / 8,Screen.height / 8);
		Rect level3rect = new Rect(Screen.width /2,Screen.height / 8,Screen.width / 8,Screen.height / 8);
		Rect level4rect = new Rect(Screen.width /6,Screen.height / 3.5f,Screen.width / 8,Screen.height / 8);
		Rect level5rect = new Rect(Screen.width /3,Screen.height / 3.5f,Screen.width / 8,Screen.height / 8);
		Rect level6rect = new Rect(Screen.width /2,Screen.height / 3.5f,Screen.width / 8,Screen.height / 8);
		Rect level7rect = new Rect(Screen.width /6,Screen.height / 2.25f,Screen.width / 8,Screen.height / 8);
		Rect level8rect = new Rect(Screen.width /3,Screen.height / 2.25f,Screen.width / 8,Screen.height / 8);
		Rect level9rect = new Rect(Screen.width /2,Screen.height / 2.25f,Screen.width / 8,Screen.height / 8);
		// The tenth button sits alone in a fourth row at the middle column's x.
		Rect level10rect = new Rect(Screen.width /3,Screen.height / 1.6f,Screen.width / 8,Screen.height / 8);
		// GUI.Button returns true only during the event where the click is released over it.
		if(GUI.Button(level1rect, "LEVEL 1"))
		{
			Application.LoadLevel("LEVEL1");
		}
		if(GUI.Button(level2rect, "LEVEL 2"))
		{
			// For an int, ">1 || ==2" means at least 2; level N opens only when
			// levelsunlocked is N or more.
			if(levelsunlocked >1 ||levelsunlocked == 2 )
			{
				Application.LoadLevel("LEVEL2");
			}
		}
		if(GUI.Button(level3rect, "LEVEL 3"))
		{
			if(levelsunlocked >2 ||levelsunlocked == 3 )
			{
				Application.LoadLevel("LEVEL3");
			}
		}
		if(GUI.Button(level4rect, "LEVEL 4"))
		{
			if(levelsunlocked >3 ||levelsunlocked == 4 )
			{
				Application.LoadLevel("LEVEL4");
			}
		}
		if(GUI.Button(level5rect, "LEVEL 5"))
		{
			if(levelsunlocked >4 ||levelsunlocked == 5 )
			{
				Application.LoadLevel("LEVEL5");
			}
		}
		if(GUI.Button(level6rect, "LEVEL 6"))
		{
			if(levelsunlocked >5 ||levelsunlocked == 6 )
			{
				Application.LoadLevel("LEVEL6");
			}
		}
		if(GUI.Button(level7rect, "LEVEL 7"))
		{
			if(levelsunlocked >6 ||levelsunlocked == 7 )
			{
				Application.LoadLevel("LEVEL7");
			}
		}
		if(GUI.Button(level8rect, "LEVEL 8"))
		{
			if(levelsunlocked >7 ||levelsunlocked == 8 )
			{
				Application.LoadLevel("LEVEL8");
			}
		}
		if(GUI.Button(level9rect, "LEVEL 9"))
		{
			if(levelsunlocked >8 ||levelsunlocked == 9 )
			{
				Application.LoadLevel("LEVEL9");
			}
		}
		if(GUI.Button(level10rect, "LEVEL 10"))
		{
			if(levelsunlocked >9 ||levelsunlocked == 10 )
			{
				Application.LoadLevel("LEVEL10");
			}
		}
	}
}
