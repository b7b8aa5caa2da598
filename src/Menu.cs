/*
 * Runs a main menu with Unity's immediate-mode GUI: a logo with play, store-link, sound and help
 * buttons, a quit confirmation panel, and a level-select grid. Which screen is drawn depends on
 * isQuit, showHelp and ShowLevel together with the static PlayerFire.level_menu flag, and both
 * Update and OnGUI read and write these. Music and sound settings are kept in PlayerPrefs as the
 * strings "True" or "False". Start normalizes them, Update applies the music setting to the
 * attached AudioSource every frame, and each click checks the sound key before playing. Picking an
 * unlocked level stores its number under "abc" and loads the scene with that build index.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SocialPlatforms;


[System.Serializable]
public class Menu : MonoBehaviour
{


	Texture2D mainMenuBtnBG;
	Texture missionBtn;
	Texture helpBtn;
	Texture helpText;
	Texture startBtn;
	Texture instructionBG;
	Texture backText;
	public Texture musicOnText;
	public Texture musicOffText;
	Texture texShare;
	Texture texApp;
	public Texture texSoundOn;
	public Texture texSoundOff;
	Texture texTitle;
	Texture texBG;
	public Texture texQuit;
	Texture texTryMe;
	

	public Texture logo;
	public Texture texMenu;

	public AudioClip buttonClick;
	private bool isQuit = false;
	
	public GUISkin mySkin;
	static public bool isMenuAds = true;

	/// <summary>
	/// Screen size cached once in Awake, so later resolution changes are not reflected in layouts
	/// that use SW or SH.
	/// </summary>
	private float SW, SH;
	Rect rectTryMe;
	bool istexTryMe;
	
	public GameObject MenuAudio;
	
	public static AndroidJavaClass pluginClass = null;
	public static AndroidJavaObject jObject = null;
	public bool ShowLevel = false;
	/// <summary>
	/// Number of the last chosen level, 1 to 3, copied into PlayerPrefs "abc" just before that
	/// scene loads.
	/// </summary>
	public static int abc = 0;
	
	public virtual void Awake ()
	{
		SW = Screen.width;
		SH = Screen.height;
		
		// A square whose side is 0.256 of the screen height, in the bottom-left corner; on a 720
		// px high screen it is 184.32 px wide at y = 535.68.
		rectTryMe = new Rect (0, Screen.height - Screen.height * 0.256f, Screen.height * 0.256f, Screen.height * 0.256f);
		istexTryMe = true;
		
	}
	
	public virtual void Start ()
	{

		// Only an exact "False" keeps music off, so a first run with no stored key starts with
		// music on; after this the key always holds "True" or "False".
		if (PlayerPrefs.GetString ("MusicOn") == "False")
		{
			PlayerPrefs.SetString ("MusicOn", "False");
			PlayerPrefs.Save ();
		} else
		{
			PlayerPrefs.SetString ("MusicOn", "True");
			PlayerPrefs.Save ();
		}

		if (PlayerPrefs.GetString ("SoundOn") == "False")
		{
			PlayerPrefs.SetString ("SoundOn", "False");
			PlayerPrefs.Save ();
		} else
		{
			PlayerPrefs.SetString ("SoundOn", "True");
			PlayerPrefs.Save ();
		}

		LoadMyResources ();

	}
	
	public Texture screenShot;
	public bool showHelp = false;


	public virtual void Update ()
	{


		// Escape toggles the quit panel only while help is closed, so it never dismisses the help
		// image.
		if (Input.GetKeyDown (KeyCode.Escape)) 
		{	
			if (!showHelp)
			{
				showHelp = false;
				isQuit = !isQuit;
			}

		}
		// Raising the static PlayerFire.level_menu flag opens the level grid on this menu as well.
		if (PlayerFire.level_menu)
			ShowLevel = true;
		// With the grid open and help closed, both Escape checks fire in one frame and the two
		// isQuit toggles cancel, so Escape simply returns to the main menu.
		if (Input.GetKeyDown (KeyCode.Escape) && ShowLevel) 
		{	
			PlayerFire.level_menu = false;
			ShowLevel = false;
			isQuit = !isQuit;
			
		}
		// Enables or disables the whole AudioSource each frame, which also gates the PlayOneShot
		// click sounds.
		if (PlayerPrefs.GetString ("MusicOn") == "True")
			audio.enabled = true;
		if (PlayerPrefs.GetString ("MusicOn") == "False")
			audio.enabled = false;

	
	}
	
	public virtual void OnGUI ()
	{
		GUI.skin = mySkin;

		// The main menu draws only when both level flags are clear and the grid only when both are
		// set; if they differ, nothing is drawn until Update syncs ShowLevel on the next frame.
		if (!ShowLevel && !PlayerFire.level_menu)

		{

			// Centres the logo horizontally: at 1280 px wide it is 857.6 px wide starting at x =
			// 211.2.
			GUI.DrawTexture (new Rect ((SW - SW* 0.67f) / 2, SH * 0.07f, SW * 0.67f, SH * 0.3f), logo);
			if (!isQuit)
			{

					//play
					if (!showHelp && GUI.Button (new Rect ((SW/4 - Screen.height* 0.35f)/2, Screen.height * 0.55f, Screen.height* 0.35f, Screen.height* 0.35f), string.Empty, mySkin.customStyles [1]))
					{

						ShowLevel = true;
						PlayerFire.level_menu = true;
						if (PlayerPrefs.GetString ("SoundOn") == "True")
							audio.PlayOneShot (buttonClick, 2f);
						
					}

					// Games
					if (!showHelp && GUI.Button (new Rect ((SW/4 - Screen.height * 0.2f)/2 + SW / 1.27f,( SH / 1.2f - Screen.height * 0.22f)/2, Screen.height * 0.2f, Screen.height * 0.2f), string.Empty, mySkin.customStyles [3]))
					{
						Application.OpenURL ("https://play.google.com/store/apps/developer?id=Sample+Studio");
						if (PlayerPrefs.GetString ("SoundOn") == "True")
							audio.PlayOneShot (buttonClick, 2f);
				
					}
					
					
					//sound
					if (PlayerPrefs.GetString ("SoundOn") == "True")
					{
						// The toggle uses style 7 or style 8 at the same rectangle, depending on
						// the current setting, so only one is clickable at a time.
						if (!showHelp && GUI.Button (new Rect ((SW/4 - Screen.height * 0.2f)/2 + SW / 1.27f,( SH / 2 - Screen.height * 0.22f)/2 + SH / 2.5f, Screen.height * 0.2f, Screen.height * 0.2f), string.Empty, mySkin.customStyles [7]))
						{
						
							PlayerPrefs.SetString ("SoundOn", "False");
							PlayerPrefs.Save ();
						}

					} 
					else if (!showHelp && GUI.Button (new Rect ((SW/4 - Screen.height * 0.2f)/2 + SW / 1.27f,( SH / 2 - Screen.height * 0.22f)/2 + SH / 2.5f, Screen.height * 0.2f, Screen.height * 0.2f), string.Empty, mySkin.customStyles [8]))
					{
						// Plays the click before the key is saved, so the sound of turning sound
						// back on is always heard.
						audio.PlayOneShot (buttonClick, 2f);
						PlayerPrefs.SetString ("SoundOn", "True");
						PlayerPrefs.Save ();
					}
					
					//help
					if (GUI.Button (new Rect ((SW/4 - Screen.height * 0.2f)/2 + SW / 1.27f,( SH / 1.02f - Screen.height * 0.22f)/2 + SH / 2.5f, Screen.height * 0.2f, Screen.height * 0.2f), string.Empty, mySkin.customStyles [4]))
					{
						showHelp = true;
					}
					// The help image is drawn after the menu buttons, so it covers them for the
					// whole screen, and while it shows they do nothing.
					if (showHelp)
					{
						// screenShot fills the screen as the help page; the small top-left button
						// closes it.
						GUI.DrawTexture (new Rect (0, 0, SW, SH), screenShot);
						if (GUI.Button (new Rect (SW*0.00001f, SH * 0.001f, SH * 0.18f, SH * 0.18f), string.Empty, mySkin.customStyles [14]))
						{
							showHelp = false;
							print ("False");
						}
					}

			}
			else
			{
				// In the quit panel, "yes" calls Application.Quit and "no" only clears isQuit.
				GUI.DrawTexture (new Rect ((SW - SW * 0.8f)/1.4f, SH * 0.17f, SW * 0.7f, SH *0.6421f), texQuit);
				
				//yes
				if (GUI.Button (new Rect ((SW/2.3f - SH * 0.17f)/1.2f, SH * 0.30f + SH *0.28f, SH * 0.19f, SH *0.11f), string.Empty, mySkin.customStyles [5]))
					Application.Quit ();
					
				//no
				if (GUI.Button (new Rect ((SW/1.8f - SH * 0.17f)/1.2f + SW / 4.2f, SH * 0.30f + SH *0.28f, SH * 0.19f, SH *0.11f), string.Empty, mySkin.customStyles [6]))
					isQuit = false;
			}
		}
		if (ShowLevel && PlayerFire.level_menu)
		{
			// Level 1 is always open. A click clears level_menu, starts the loading indicator,
			// records abc, then loads scene 1.
			if (GUI.Button (new Rect (SW * 0.14f, SH * 0.20f, SH*0.22f, SH*0.22f), string.Empty, mySkin.customStyles [9]))
			{
			
				if (PlayerPrefs.GetString ("SoundOn") == "True")
					audio.PlayOneShot (buttonClick, 2f);
				PlayerFire.level_menu = false;
				StartCoroutine (Load ());
				abc = 1;
				PlayerPrefs.SetInt ("abc", abc);
				Application.LoadLevel (1);
		
			}
			// Level 2 opens only when "Active_Levell" equals 1; otherwise a style 10 locked button
			// with an empty handler is drawn.
			if (PlayerPrefs.GetInt ("Active_Levell") == 1)
			{
				if (GUI.Button (new Rect (SW * 0.36f, SH * 0.20f, SH*0.22f, SH*0.22f), string.Empty, mySkin.customStyles [11]))
				{
				
					if (PlayerPrefs.GetString ("SoundOn") == "True")
						audio.PlayOneShot (buttonClick, 2f);
					PlayerFire.level_menu = false;
					StartCoroutine (Load ());
					abc = 2;
					PlayerPrefs.SetInt ("abc", abc);
					Application.LoadLevel (2);
			
					
				}
			}
			else
			{
				if (GUI.Button (new Rect (SW * 0.34f, SH * 0.20f, SH*0.22f, SH*0.22f), string.Empty, mySkin.customStyles [10]))
				{
				
					
				}
			}
			// Level 3 needs "Active_Level2" equal to 2; any other value shows the locked button.
			if (PlayerPrefs.GetInt ("Active_Level2") == 2)
			{
				if (GUI.Button (new Rect (SW * 0.56f, SH * 0.20f, SH*0.22f, SH*0.22f), string.Empty, mySkin.customStyles [12]))
				{
				
					if (PlayerPrefs.GetString ("SoundOn") == "True")
						audio.PlayOneShot (buttonClick, 2f);
					PlayerFire.level_menu = false;
					StartCoroutine (Load ());
					abc = 3;
					PlayerPrefs.SetInt ("abc", abc);
					Application.LoadLevel (3);
			
					
				}
				
				
			}
			else
			{
				if (GUI.Button (new Rect (SW * 0.56f, SH * 0.20f, SH*0.22f, SH*0.22f), string.Empty, mySkin.customStyles [10]))
				{
				
					
				}
				
			}
			

			//For future levels
			if (GUI.Button (new Rect (SW * 0.76f, SH * 0.20f, SH*0.22f, SH*0.22f), string.Empty, mySkin.customStyles [10]))
			{
			
				
			}
			if (GUI.Button (new Rect (SW * 0.76f, SH * 0.20f, SH*0.22f, SH*0.22f), string.Empty, mySkin.customStyles [10]))
			{
			
				
			}


			// These style 10 buttons are locked slots whose clicks do nothing.
			if (GUI.Button (new Rect (SW * 0.36f, SH * 0.6f, SH*0.22f, SH*0.22f), string.Empty, mySkin.customStyles [10]))
			{
			
				
			}


			if (GUI.Button (new Rect (SW * 0.56f, SH * 0.6f, SH*0.22f, SH*0.22f), string.Empty, mySkin.customStyles [10]))
			{
			
				
			}
			if (GUI.Button (new Rect (SW * 0.76f, SH * 0.6f, SH*0.22f, SH*0.22f), string.Empty, mySkin.customStyles [10]))
			{
			
				
			}

			if (GUI.Button (new Rect (SW * 0.14f, SH * 0.6f, SH*0.22f, SH*0.22f), string.Empty, mySkin.customStyles [10]))
			{
			
				
			}
		}
	}
	
	
	/// <summary>
	/// Loads textures by name from a Resources folder; a missing asset leaves its field null.
	/// Assigning logo here replaces any texture set in the Inspector.
	/// </summary>
	public virtual void LoadMyResources ()
	{
		mainMenuBtnBG		= (Texture2D)Resources.Load ("buttonsBg", typeof(Texture2D));
		missionBtn			= (Texture)Resources.Load ("Play_Btn", typeof(Texture));
		helpBtn				= (Texture)Resources.Load ("helpBtn", typeof(Texture));
		helpText			= (Texture)Resources.Load ("HelpScreen", typeof(Texture));
		instructionBG			= (Texture)Resources.Load ("instructionBG", typeof(Texture));
		texShare			= (Texture)Resources.Load ("Share_Btn", typeof(Texture));
		texApp				= (Texture)Resources.Load ("more_apps_btn", typeof(Texture));
		texTitle			= (Texture)Resources.Load ("texTitle", typeof(Texture));
		texBG				= (Texture)Resources.Load ("texBG", typeof(Texture));
		texTryMe			= (Texture)Resources.Load ("texTryMe", typeof(Texture));
		logo				= (Texture)Resources.Load ("logoUrban", typeof(Texture));
	}
	
	/// <summary>
	/// Shows the large handheld activity indicator and finishes after a zero-second wait; it is
	/// started just before each Application.LoadLevel call.
	/// </summary>
	public virtual IEnumerator Load()
	{
		Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
		Handheld.StartActivityIndicator();
			
		yield return new WaitForSeconds(0f);
	}
}
