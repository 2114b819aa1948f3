/*
 * Draws the level-select grid. Levels two to ten start with the locked texture, and each frame a
 * level gets its own texture back once the PlayerPrefs flag of the level before it equals 1. A
 * touch on a button loads that level's scene only under the same flag, while level one is always
 * open. Start also keeps the screen awake and shrinks the buttons on small screens, and Escape
 * goes back to MainMenu.
 */
using UnityEngine;

public class Levels : MonoBehaviour {
	
	public GUITexture level1;
	public GUITexture level2;
	public GUITexture level3;
	public GUITexture level4;
	public GUITexture level5;
	public GUITexture level6;
	public GUITexture level7;
	public GUITexture level8;
	public GUITexture level9;
	public GUITexture level10;
	public Texture lvl1;
	public Texture lvl2;
	public Texture lvl3;
	public Texture lvl4;
	public Texture lvl5;
	public Texture lvl6;
	public Texture lvl7;
	public Texture lvl8;
	public Texture lvl9;
	public Texture lvl10;
	public Texture levelLocked;
	
	
	/// <summary>
	/// Runs every frame from Update and only ever switches textures to unlocked, never back. A
	/// missing key reads as 0, so a level whose predecessor was never finished keeps levelLocked.
	/// </summary>
	private void UnlockLevels()
	{	
		if(PlayerPrefs.GetInt("Level1") == 1)
		{
			level2.texture = lvl2;
		}
		if(PlayerPrefs.GetInt("Level2") == 1)
		{
			level3.texture = lvl3;
		}
		if(PlayerPrefs.GetInt("Level3") == 1)
		{
			level4.texture = lvl4;
		}
		if(PlayerPrefs.GetInt("Level4") == 1)
		{
			level5.texture = lvl5;
		}
		if(PlayerPrefs.GetInt("Level5") == 1)
		{
			level6.texture = lvl6;
		}
		if(PlayerPrefs.GetInt("Level6") == 1)
		{
			level7.texture = lvl7;
		}
		if(PlayerPrefs.GetInt("Level7") == 1)
		{
			level8.texture = lvl8;
		}
		if(PlayerPrefs.GetInt("Level8") == 1)
		{
			level9.texture = lvl9;
		}
		if(PlayerPrefs.GetInt("Level9") == 1)
		{
			level10.texture = lvl10;
		}
	}
	void Start () 
	{
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		// level1 keeps whatever texture it has in the scene, since it needs no unlock.
		level2.texture = levelLocked;
		level3.texture = levelLocked;
		level4.texture = levelLocked;
		level5.texture = levelLocked;
		level6.texture = levelLocked;
		level7.texture = levelLocked;
		level8.texture = levelLocked;
		level9.texture = levelLocked;
		level10.texture = levelLocked;
		
		// Screens under 480 by 800 take this branch, and the else branch covers screens under 600
		// by 1024. For example, a 320x480 screen takes the first branch, a 540x960 screen takes
		// the second, and anything larger keeps its scale.
		if (Screen.width < 480 && Screen.height < 800)
		{
			// The -= subtracts from the current scale, so a scale of 1 becomes 0.75.
			level1.transform.localScale -= new Vector3(0.25f,0.25f,0);
			level2.transform.localScale -= new Vector3(0.25f,0.25f,0);
			level3.transform.localScale -= new Vector3(0.25f,0.25f,0);
			level4.transform.localScale -= new Vector3(0.25f,0.25f,0);
			level5.transform.localScale -= new Vector3(0.25f,0.25f,0);
			level6.transform.localScale -= new Vector3(0.25f,0.25f,0);
			level7.transform.localScale -= new Vector3(0.25f,0.25f,0);
			level8.transform.localScale -= new Vector3(0.25f,0.25f,0);
			level9.transform.localScale -= new Vector3(0.25f,0.25f,0);
			level10.transform.localScale -= new Vector3(0.25f,0.25f,0);
			// Sets this object's own material tiling to the same 0.25 factor.
			renderer.material.SetTextureScale("_MainTex",new Vector2(0.25f,0.25f));
		}
		else if (Screen.width < 600 && Screen.height < 1024)
		{
			level1.transform.localScale -= new Vector3(0.05f,0.05f,0);
			level2.transform.localScale -= new Vector3(0.05f,0.05f,0);
			level3.transform.localScale -= new Vector3(0.05f,0.05f,0);
			level4.transform.localScale -= new Vector3(0.05f,0.05f,0);
			level5.transform.localScale -= new Vector3(0.05f,0.05f,0);
			level6.transform.localScale -= new Vector3(0.05f,0.05f,0);
			level7.transform.localScale -= new Vector3(0.05f,0.05f,0);
			level8.transform.localScale -= new Vector3(0.05f,0.05f,0);
			level9.transform.localScale -= new Vector3(0.05f,0.05f,0);
			level10.transform.localScale -= new Vector3(0.05f,0.05f,0);
			renderer.material.SetTextureScale("_MainTex",new Vector2(0.05f,0.05f));
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
		//Function to unlock levels
		UnlockLevels();
		
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			Application.LoadLevel("MainMenu");
		}
		
		// Only touch 0 is tested, and in any phase, not just when it begins.
		if (Input.touchCount > 0)
		{
			// Load Level 1
			if (level1.HitTest(Input.GetTouch(0).position))
			{
				Application.LoadLevel("LevelOne");
			}

			// Load Level 2
			if (level2.HitTest(Input.GetTouch(0).position) && PlayerPrefs.GetInt("Level1") == 1)
			{
				Application.LoadLevel("LevelTwo");
			}

			// Load Level 3
			if (level3.HitTest(Input.GetTouch(0).position) && PlayerPrefs.GetInt("Level2") == 1)
			{
				Application.LoadLevel("LevelThree");
			}
			
			// Load Level 4
			if (level4.HitTest(Input.GetTouch(0).position) && PlayerPrefs.GetInt("Level3") == 1)
			{
				Application.LoadLevel("LevelFour");
			}
			
			// Load Level 5
			if (level5.HitTest(Input.GetTouch(0).position) && PlayerPrefs.GetInt("Level4") == 1)
			{
				Application.LoadLevel("LevelFive");
			}
			
			// Load Level 6
			if (level6.HitTest(Input.GetTouch(0).position) && PlayerPrefs.GetInt("Level5") == 1)
			{
				Application.LoadLevel("LevelSix");
			}
			
			// Load Level 7
			if (level7.HitTest(Input.GetTouch(0).position) && PlayerPrefs.GetInt("Level6") == 1)
			{
				Application.LoadLevel("LevelSeven");
			}
			
			// Load Level 8
			if (level8.HitTest(Input.GetTouch(0).position) && PlayerPrefs.GetInt("Level7") == 1)
			{
				Application.LoadLevel("LevelEight");
			}
			
			// Load Level 9
			if (level9.HitTest(Input.GetTouch(0).position) && PlayerPrefs.GetInt("Level8") == 1)
			{
				Application.LoadLevel("LevelNine");
			}
			
			// Load Level 10
			if (level10.HitTest(Input.GetTouch(0).position) && PlayerPrefs.GetInt("Level9") == 1)
			{
				Application.LoadLevel("LevelTen");
			}
		}
	}
}
