/*
 * Runs a touch-screen first-person shooter from the player's side: weapon state, hit handling,
 * wave progression and the whole immediate-mode HUD. Each frame, Update decides whether play is
 * stopped and moves on to the next enemy wave once the current entry of level has no
 * CapsuleCollider left. OnGUI then draws the HUD, the wave-clear, game-over and pause dialogs, and
 * reads touches on the fire button. A shot goes from DrawGamePlayGUI through the CameraJerk
 * coroutine to checkHit, which raycasts from the screen centre and sends the hit to one of the Hit
 * methods through the shared hit field. Ammo counters, timers, score and the static progress flags
 * are fields shared by all these methods, and several dialogs also steer progression through
 * PlayerPrefs keys.
 */
using UnityEngine;
using System.Collections;

[RequireComponent(typeof(CharacterController))]
[System.Serializable]
public class PlayerFire : MonoBehaviour {


	/// <summary>
	/// Template rocket object: each launch instantiates a copy at its pose, and the template is
	/// hidden and shown again around every shot.
	/// </summary>
	public GameObject rlRocket;
	/// <summary>
	/// Launch effect, switched on when a rocket fires and off again in ReloadWeapon.
	/// </summary>
	public GameObject prefebRLPartical;

	public GameObject gunFireFlamePos;
	public GameObject gunFireFlame;

	private GameObject firedRocket;

	public object y;
	public object x;

	public float speed = 0.8f;

	public GameObject enemyRegdollPrefab;
	/// <summary>
	/// Shared hit counter across all enemies. Each hit decrements it and the enemy dies when it
	/// reaches 0, after which it is set back to 1, so at value 1 every hit kills.
	/// </summary>
	public int enemyPower = 1;
	/// <summary>
	/// Rounds left in the machine-gun magazine; ReloadWeapon sets it back to 30.
	/// </summary>
	public int playerGunBurst = 30;
	/// <summary>
	/// Rounds left in the TT magazine; ReloadWeapon sets it back to 8.
	/// </summary>
	public int DplayerGunBurst = 8;
	public int rlGunBurst = 1;
	/// <summary>
	/// Time in whole seconds until the machine-gun reload ends; it is compared against Time.time to
	/// block firing, the sniper toggle and gun switching.
	/// </summary>
	public 	int timeReload=0;
	public 	int DtimeReload =0;
	/// <summary>
	/// Earliest time, in whole seconds, at which the rocket launcher may fire or click empty again.
	/// </summary>
	public 	int DFireTime =0;
	/// <summary>
	/// Reserve machine-gun rounds shown beside the magazine; each gun reload takes 30 from it.
	/// </summary>
	public 	int countReload=90;
	/// <summary>
	/// Rockets left out of the 6 shown on the HUD; decremented once per launch.
	/// </summary>
	public int counterRL = 0;

	/// <summary>
	/// Gains 10 per enemy killed and 20 per tank; compared with bestScore when the player dies.
	/// </summary>
	private int score = 0;
	private int bestScore = 0;

	public int tankHealth;



   
   // to activate and disactivate zombies levels
	public int levelActive = 0;
	[System.NonSerialized]
	public static int mapActive =0;
	[System.NonSerialized]
	public static int stage =0;

	public GameObject JoystickBG;
	public GameObject JoystickGameObj;
	public GameObject touchPad;


	private Vector2 touchDeltaPosition;

	public GameObject metalEffect, concreteEffect, dirtEffect, bloodEffect;
	public GameObject prefabBuildingFire, prefabBuildingSmoke;
	public GameObject wall1Effect;

	public GameObject rocket;
	
	/// <summary>
	/// Wave root objects. A wave counts as cleared when GetComponentsInChildren finds no
	/// CapsuleCollider under it, and Update indexes up to level[10], so the array needs at least 11
	/// entries.
	/// </summary>
	public GameObject[] level;
	
	/// <summary>
	/// Result of the last raycast in checkHit. The Hit methods and BuildingFire read it, so they
	/// only make sense right after that raycast has filled it.
	/// </summary>
	public RaycastHit hit;
	
	public bool isLog= false;
	
	[System.NonSerialized]
	public static bool isSnipper = false;
	[System.NonSerialized]
	public static bool isPause= false;
	
	public bool isRL = false;
	public bool isReloadSec = false;
	public bool isReloadDef = false;
	public bool isReloadRL = false;
	
	[System.NonSerialized]
	public static bool isRocketFire = false;

	/// <summary>
	/// Per-touch pressed state of the fire button; DrawGamePlayGUI clears it on a touch inside
	/// rectFire and sets it back after drawing.
	/// </summary>
	public bool istexFire = true;
	
	
	public bool isAdsPause = true;
	
	
	public bool collectionActivation= false;
	public bool isDeathAds = true;
	
	public bool isPlayLevelExplosion = true;
	
    public GameObject tankeffect;

	[System.NonSerialized]
	public static bool correctWallHit = false;
	
	public Texture snipper;
	public GUIText uiText;
	public PlayerProperties SPlayerProperties;
	public AudioClip ReloadSound;
	public AudioClip FireSound;
	public AudioClip TTFireSound;
	public AudioClip EmptyBurstSound;
	public AudioClip RLFireSound;
	public AudioClip woodSound;
	public AudioClip metalSound;
	public AudioClip concreteSound;
	public AudioClip enemyDie1;
	public AudioClip enemyDie2;
	public AudioClip buttonClick;
	public AudioClip birdsAudio;
	public AudioClip crowAudio;
	public AudioClip windCrossing;
	public AudioClip explosionSound;
	public AudioClip playerBreathe;


	[System.NonSerialized]
	public static float rotationSpeed = 130f;
	/// <summary>
	/// Screen size is read once when the scene starts. Later resolution or orientation changes
	/// are not picked up.
	/// </summary>
	float SW, SH;


	public GUISkin guiSkin;
	public Texture PauseButton;
	public Texture FireButton;
	
	private Texture texReload;
	public Texture SnipperButton;
	
	public Texture GunRL;
	public Texture AkTextture;
	public Texture BazokaTextture;
	public Texture EnemyTexture;
	public Texture TankTexture;
	public Texture AKGun;
	
	public Texture targetPointer;
	
	public Texture clockBG;
	public Texture clockFG;

	public Texture pauseDialog;
	public Texture gameOverDialog;
	public Texture NextLevelDialog;
	public Texture MoreLevelDialog;
	
	public float clockFGMaxWidth;
	public float currentHealth;
	private object startTime = 10.0f;
	private int btnHealthX;
	private int btnHealthY;
	private int btnHealthWidth;
	private int btnHealthHeight;
	

	public GameObject cameraPos;

	public Vector3 cameraVec;

	/// <summary>
	/// Weapon ids compared against SelWeapon throughout; SelWeapon starts on the machine gun.
	/// </summary>
	public int WEAPON_TT = 1;
	public int WEAPON_GUN = 2;
	public int WEAPON_RL = 3;
	public int SelWeapon = 2;

	/// <summary>
	/// Fire-button hit area in touch coordinates, where y is measured from the bottom of the
	/// screen, unlike GUI rects.
	/// </summary>
	Rect rectFire;
	Rect SniperFire;

	public int zombieactive1=0;
	public int zombieactive2=0;
	public int zombieactive3=0;
	public int zombieactive4=0;


	public CharacterController character;

	public FirstPersonControl fpcScript;

	public RadarSystem radarScript;

	[System.NonSerialized]
	public static AndroidJavaClass pluginClassP;
	[System.NonSerialized]
	public static AndroidJavaObject jObjectP;
	
	
	/// <summary>
	/// Statics survive Application.LoadLevel, so they are all reset here on every scene load.
	/// </summary>
	public void Start () {
		
		SW = Screen.width;
		SH = Screen.height;
		NextButton = false;

		kill_Enemies = 0;

		Destroy_tanks = 0;
		// Health is zeroed before SPlayerProperties.loadPlayerProperties runs, so any value that
		// call sets wins.
		PlayerProperties.playerHealth = 0;
		LevelDisable = false;



  
		// GetInt returns 0 if no best score was ever saved.
		bestScore = PlayerPrefs.GetInt ("bestScore");
		
		stage =1;
		PlayerFire.isSnipper = false;

		counterRL = 6;   // counts 6rockets



		mapActive = 1;

		correctWallHit = false;


		// Each handler re-invokes itself, so the ambient flags are first raised after 1, 20 and 9
		// seconds and then every 15, 20 and 9 seconds.
		Invoke ("ForBirdsAudio", 1);
		Invoke ("ForCrowAudio", 20);
		Invoke ("ForWindCrossingAudio", 9);


		SelWeapon = WEAPON_GUN;
		// Mirrors the fire texture drawn at SH*0.7 from the top, flipped into touch space. With SW
		// 1280 and SH 720: x is about 1109, y is 72 from the bottom, and each side is about 156
		// pixels.
		rectFire = new Rect(SW - SH*0.237f,SH - SH*0.9f,SH*0.216f,SH*0.216f);

		SPlayerProperties.loadPlayerProperties();
		tankHealth = 0;

	
		startTime = 10.0f;
		clockFGMaxWidth = clockFG.width;
		currentHealth =100;
		
		// Health bar size is derived from screen height; with SH 720 the bar is 216 wide and 32
		// high, at x 122 and y 25.
		btnHealthWidth = (int)(SH*0.3f);
		btnHealthHeight = (int)(SH*0.045f);
		btnHealthX = (int)(SH*0.17f);
		btnHealthY = (int)(SH*0.035f);

		guiSkin.customStyles[0].fontSize = (int)(SH*0.035f);
		guiSkin.customStyles[1].fontSize = (int)(SH*0.055f);
		guiSkin.customStyles[2].fontSize = (int)(SW*0.05f);


		
		// Any stored value other than exactly "False", including an unset key, is written back as
		// "True" with full volume.
		if(PlayerPrefs.GetString("SoundOn") == "False"){
			AudioListener.volume = 0;
		}else{
			PlayerPrefs.SetString("SoundOn","True");
			AudioListener.volume = 1;
		}
	}
	
	public void Update () {

		// Play stops when the current wave has no CapsuleCollider, the player is dead, or the game
		// is paused. The flag is mirrored into PlayerPrefs "gameStop" as 1 or 0 on every frame.
		if(level[levelActive].GetComponentsInChildren(typeof(CapsuleCollider)).Length == 0 ||  PlayerProperties.playerHealth <= 0 || isPause == true){
			gameStop = true; 
			PlayerPrefs.SetInt("gameStop",1);
		}else{
			gameStop = false; 
			PlayerPrefs.SetInt("gameStop",0);
		}
		// Touch controls are hidden for as long as play is stopped and shown again as soon as it
		// resumes.
		if(gameStop){
			JoystickGameObj.SetActive(false);
			touchPad.SetActive(false);
			JoystickBG.SetActive(false);
		}else{
			touchPad.SetActive(true);
			JoystickGameObj.SetActive(true);
			JoystickBG.SetActive(true);

		}


		if(level[levelActive].GetComponentsInChildren(typeof(CapsuleCollider)).Length == 0){
			print ("Ralvato Cleared level");

		}

		// isbreathe is raised whenever health is below 500; nothing in this class clears it.
		if(PlayerProperties.playerHealth >= 500){

		}else{
			isbreathe = true;
		}



		if ( SPlayerProperties.GunMachine.animation.isPlaying == false && SelWeapon == WEAPON_GUN ){
			Vector3 characterPos = character.transform.position;
			characterPos.y = character.transform.position.y;
			character.transform.position = characterPos;
		}



		// A pause freezes wave progression, but the stop checks and control visibility above still
		// run.
		if(isPause == true){
			return;
		}

		//level mechanism


		if(level[levelActive].GetComponentsInChildren(typeof(CapsuleCollider)).Length == 0 && level[levelActive].activeSelf)

		{
			// Clearing the current wave enables level[1] and moves the check there, along with the
			// stage and map numbers.
			level[1].SetActive(true);
			stage = 2;
			mapActive =2;

			rlRocket.gameObject.SetActive(true);
			collectionActivation = false;

			levelActive = 1;
			print("level 1") ;
			zombieactive1= 1;

	
		}


		// These checks run in sequence in the same frame and each re-reads levelActive. A block
		// that activates a wave hands the check to that wave, and the next block fires in the same
		// frame only if the new wave already has no CapsuleCollider.
		if(level[levelActive].GetComponentsInChildren(typeof(CapsuleCollider)).Length == 0 && level[levelActive].activeSelf)

		{
			mapActive = 3 ;
			stage = 3;
			rlRocket.gameObject.SetActive(true);
			print ("zombies activated");

			level[2].SetActive(true);
			collectionActivation = false;

			levelActive = 2;
			zombieactive2 = 1;
			
		}
		


		
		// Same hand-off, from the current wave to level[3], stage 4.
		if(level[levelActive].GetComponentsInChildren(typeof(CapsuleCollider)).Length == 0 && level[levelActive].activeSelf)
			
		{	
				mapActive = 4;
			stage = 4;
			rlRocket.gameObject.SetActive(true);
			level[3].SetActive(true);
			collectionActivation = false;
			
			
			levelActive = 3;
			zombieactive3 = 1;
			

			
		}
		

		
		
		// Hands off to level[4]; from here on, stage and mapActive are no longer changed.
		if(level[levelActive].GetComponentsInChildren(typeof(CapsuleCollider)).Length == 0 && level[levelActive].activeSelf)
			
		{
			
			rlRocket.gameObject.SetActive(true);
			level[4].SetActive(true);
			collectionActivation = false;
			
			levelActive = 4;

			zombieactive4 = 1;
			

		}
		
		
		// Hands off to level[5].
		if(level[levelActive].GetComponentsInChildren(typeof(CapsuleCollider)).Length == 0 && level[levelActive].activeSelf)
			
		{

			
			rlRocket.gameObject.SetActive(true);
			level[5].SetActive(true);
			collectionActivation = false;
			
			levelActive = 5;
		}
		
		// Hands off to level[6].
		if(level[levelActive].GetComponentsInChildren(typeof(CapsuleCollider)).Length == 0 && level[levelActive].activeSelf)
			
		{
			
			
			rlRocket.gameObject.SetActive(true);
			level[6].SetActive(true);
			collectionActivation = false;
			
			levelActive = 6;
		}
		
		// Hands off to level[7].
		if(level[levelActive].GetComponentsInChildren(typeof(CapsuleCollider)).Length == 0 && level[levelActive].activeSelf)
			
		{
			
			
			rlRocket.gameObject.SetActive(true);
			level[7].SetActive(true);
			collectionActivation = false;
			
			levelActive = 7;
		}
		
		// Hands off to level[8].
		if(level[levelActive].GetComponentsInChildren(typeof(CapsuleCollider)).Length == 0 && level[levelActive].activeSelf)
			
		{
			
			
			rlRocket.gameObject.SetActive(true);
			level[8].SetActive(true);
			collectionActivation = false;
			
			levelActive = 8;
		}
		
		// Hands off to level[9].
		if(level[levelActive].GetComponentsInChildren(typeof(CapsuleCollider)).Length == 0 && level[levelActive].activeSelf)
			
		{
			
			
			rlRocket.gameObject.SetActive(true);
			level[9].SetActive(true);
			collectionActivation = false;
			
			levelActive = 9;
		}
		
		// Final hand-off, to level[10].
		if(level[levelActive].GetComponentsInChildren(typeof(CapsuleCollider)).Length == 0 && level[levelActive].activeSelf)
			
		{
			

			
			rlRocket.gameObject.SetActive(true);
			level[10].SetActive(true);
			collectionActivation = false;
			
			levelActive = 10;
		}

		// Once the last wave is reached, this prints on every frame.
		if(levelActive == 10){
			print ("Game End!");
		} 
	}
	
	
	public void OnGUI () {

		GUI.skin = guiSkin;
		// Font sizes are reset on every GUI call from the screen width; at 1280 wide they are 32,
		// 128, 25 and 32.
		guiSkin.customStyles[2].fontSize = Screen.width/40;
		guiSkin.customStyles[3].fontSize = Screen.width/10;
		guiSkin.customStyles[4].fontSize = Screen.width/50;
		guiSkin.customStyles[5].fontSize = Screen.width/40;


		// The crosshair is drawn at half the texture size, only during live play without the
		// scope.
		if(PlayerProperties.playerHealth > 0 && isSnipper == false  &&  isPause == false && !gameStop){
		GUI.DrawTexture(new Rect(SW/2-targetPointer.width/3.7f, SH/2 - targetPointer.height/3.4f,targetPointer.width/2,targetPointer.height/2), targetPointer);
		}





		// Wave-clear dialogs. The stage is picked from the "Active_Levell", "abc" and
		// "Active_Level2" keys, which read 0 when unset, so a fresh install lands in this first
		// branch.
		if(level[levelActive].GetComponentsInChildren(typeof(CapsuleCollider)).Length == 0){
			print (""+PlayerPrefs.GetInt("Active_Levell"));
			if(PlayerPrefs.GetInt("Active_Levell") < 1 || PlayerPrefs.GetInt("abc") == 1 ){
				// While LevelDisable is set, OnGUI skips the gameplay HUD.
				LevelDisable = true;
			
				GUI.DrawTexture(new Rect((SW-SW * 0.8f)/1.01f,SH*0.25f,SW*0.6f,SH*0.53f), NextLevelDialog);
				
				// Every dialog button plays the click only when the "Sound" key is 0. It starts
				// the Load spinner and then loads a scene synchronously.
				if(GUI.Button(new Rect(SW*0.26f,(SH-SH*0.18f)/1.4f,SH*0.2f,SH*0.1f),"",guiSkin.customStyles[1])){
					
					if(PlayerPrefs.GetInt("Sound") == 0 ){
						audio.PlayOneShot(buttonClick, 2);
						AudioListener.volume = 1;
					}
					
					StartCoroutine(Load());
					
					LevelDisable = false;
					
					PlayerPrefs.SetInt("Active_Levell", 1);
					
					Application.LoadLevel(Application.loadedLevel);
				}
				
				// Returns to scene 0, the main menu, and sets the level_menu and "levelTrue"
				// flags.
				if(GUI.Button(new Rect(SW*0.44f,(SH-SH*0.18f)/1.4f,SH*0.2f,SH*0.1f),"",guiSkin.customStyles[2])){
					
					if(PlayerPrefs.GetInt("Sound") == 0 ){
						audio.PlayOneShot(buttonClick, 2);
						AudioListener.volume = 1;
					}
					
					StartCoroutine(Load());
					
					PlayerPrefs.SetInt("levelTrue",1);
					PlayerPrefs.SetInt("Active_Levell", 1);
					
					isPause = false;
					
					level_menu = true;
					
					Application.LoadLevel(0);
					
					isAdsPause = true;
					
				}
				
				
				// Next moves the keys to stage two ("Active_Levell" 1, "abc" 2) and loads the
				// following scene by build index.
				if(GUI.Button(new Rect(SW*0.62f,(SH-SH*0.18f)/1.4f,SH*0.2f,SH*0.1f),"",guiSkin.customStyles[3])){
					
					if(PlayerPrefs.GetInt("Sound") == 0 ){
						audio.PlayOneShot(buttonClick, 2);
						AudioListener.volume = 1;
					}
					PlayerPrefs.SetInt("Active_Levell", 1);
					PlayerPrefs.SetInt("abc", 2);
					// NextButton stops the stage-two dialog below from drawing in this same call,
					// because the keys were just changed to match it.
					NextButton = true;
					StartCoroutine(Load());
					
					LevelDisable = false;
					
					Application.LoadLevel(Application.loadedLevel + 1);
				}
			}


			// Stage-two dialog: its Next button advances "abc" to 3 and sets "Active_Level2" to 2.
			if(PlayerPrefs.GetInt("Active_Levell") == 1 && PlayerPrefs.GetInt("abc") == 2 && NextButton == false){
				
				GUI.DrawTexture(new Rect( (SW-SW * 0.75f)/1.01f,SH*0.3f,SW*0.5f,SH*0.45f), NextLevelDialog);
				if(GUI.Button(new Rect(SW*0.26f,(SH-SH*0.18f)/1.4f,SH*0.2f,SH*0.1f),"",guiSkin.customStyles[1])){
					
					if(PlayerPrefs.GetInt("Sound") == 0 ){
						audio.PlayOneShot(buttonClick, 2);
						AudioListener.volume = 1;
					}

					PlayerPrefs.SetInt("Active_Level2",2);
					
					StartCoroutine(Load());
					
					
					LevelDisable = false;
					
					Application.LoadLevel(Application.loadedLevel);
				}
				
				if(GUI.Button(new Rect(SW*0.44f,(SH-SH*0.18f)/1.4f,SH*0.2f,SH*0.1f),"",guiSkin.customStyles[2])){
					
					if(PlayerPrefs.GetInt("Sound") == 0 ){
						audio.PlayOneShot(buttonClick, 2);
						AudioListener.volume = 1;
					}
					
					StartCoroutine(Load());
					
					PlayerPrefs.SetInt("Active_Level2",2);
					PlayerPrefs.SetInt("levelTrue",1);
					
					isPause = false;
					
					level_menu = true;
					
					Application.LoadLevel(0);
					
					isAdsPause = true;
					
				}
				
				
				if(GUI.Button(new Rect(SW*0.62f,(SH-SH*0.18f)/1.4f,SH*0.2f,SH*0.1f),"",guiSkin.customStyles[3])){
					
					if(PlayerPrefs.GetInt("Sound") == 0 ){
						audio.PlayOneShot(buttonClick, 2);
						AudioListener.volume = 1;
					}
					PlayerPrefs.SetInt("Active_Level2", 2);
					
					PlayerPrefs.SetInt("abc", 3);
					NextButton = true;
					StartCoroutine(Load());
					
					LevelDisable = false;
					
					Application.LoadLevel(Application.loadedLevel + 1);
				}
			}


			// OnGUI runs several times per frame, so zombieActive keeps
			// ActivateNextZombiesCollection from being scheduled more than once in any 10-second
			// window.
			if(PlayerPrefs.GetInt("Active_Level2") == 2 && PlayerPrefs.GetInt("abc") == 3 ){

				if(zombieActive == false){
				
				Invoke ("ActivateNextZombiesCollection", 10);
				
				zombieActive = true;
				}
				
			}
		}
		
		if(PlayerProperties.playerHealth <= 0){
			if (score > bestScore) {
				// The stored best becomes this run's score: a score of 80 over a stored 50 stores
				// 80. After that, bestScore equals score, so later OnGUI frames while dead take the
				// else branch.
				bestScore = score;
				PlayerPrefs.SetInt ("bestScore", bestScore);
				PlayerPrefs.Save ();
			} else {
				// When the run did not beat the best, the same stored value is written back on
				// each call without Save.
				PlayerPrefs.SetInt ("bestScore", bestScore);
			}
			
			
			
			GUI.DrawTexture(new Rect( (SW-SW * 0.75f)/1.01f,SH*0.3f,SW*0.5f,SH*0.45f), gameOverDialog);
			
			// Game-over Retry reloads the current scene; Menu at 642 loads scene 0.
			if(GUI.Button(new Rect(SW*0.32f,(SH-SH*0.18f)/1.4f,SH*0.2f,SH*0.1f),"",guiSkin.customStyles[1])){
				
				if(PlayerPrefs.GetInt("Sound") == 0 ){
					audio.PlayOneShot(buttonClick, 2);
					AudioListener.volume = 1;
				}
				
				StartCoroutine(Load());
				
				isPause = false;
				
				Application.LoadLevel(Application.loadedLevel);
			}
			
			
			
			if(GUI.Button(new Rect(SW*0.56f,(SH-SH*0.18f)/1.4f,SH*0.2f,SH*0.1f),"",guiSkin.customStyles[2])){
				
				if(PlayerPrefs.GetInt("Sound") == 0 ){
					audio.PlayOneShot(buttonClick, 2);
					AudioListener.volume = 1;
				}
				
				StartCoroutine(Load());
				
				PlayerPrefs.SetInt("levelTrue",1);
				
				
				level_menu = true;
				
				Application.LoadLevel(0);
				
			}
		}   // end of gameOver
		
		
		

		
		float healthProg;
		
		
		// Full health of exactly 1000 uses the currentHealth 100 set in Start, so with a bar of
		// 216 the fill is about 189. Any other health is scaled over 1000: 500 gives about 88, and
		// the 999.9999 from a pickup gives about 176.
		if(PlayerProperties.playerHealth == 1000){
			healthProg = (currentHealth/100) * btnHealthWidth/1.14f;
		}else{
			currentHealth = PlayerProperties.playerHealth;
			healthProg = ((currentHealth/1000) * btnHealthWidth) /1.23f;
		}
		
		
		if(!gameStop) {
			// The height is btnHealthHeight times -0.8, so the fill extends upward from SH*0.07.
			// The background frame is drawn after it, so the frame sits on top.
			GUI.DrawTexture(new Rect(SH*0.185f,SH*0.07f,healthProg,btnHealthHeight - btnHealthHeight*1.8f), clockFG);
			GUI.DrawTexture(new Rect(SH*0.15f, SH*0.03f,btnHealthWidth,btnHealthHeight), clockBG);
		}
		
		if(SniperEnemyAI.enemiesStop == true){
			JoystickBG.SetActive(false);
			JoystickGameObj.SetActive(false);
		}
		

		// The gameplay HUD, including the fire input, is only processed during live, unpaused play
		// with no dialog up.
		if(isPause == false && PlayerProperties.playerHealth > 0 && !SniperEnemyAI.enemiesStop && LevelDisable == false && !gameStop)
		{
			DrawGamePlayGUI();
		}
		
		if(isPause == true && PlayerProperties.playerHealth > 0)
			DrawPauseDialog();
	}
	
	
	public void DrawPauseDialog(){


		// Slider styles are sized from the health-bar dimensions whenever the pause dialog is
		// drawn.
		guiSkin.horizontalSlider.fixedWidth = btnHealthWidth;
		guiSkin.horizontalSlider.fixedHeight = btnHealthHeight;
		guiSkin.horizontalSliderThumb.fixedWidth = btnHealthWidth * 0.1f;
		guiSkin.horizontalSliderThumb.fixedHeight = btnHealthHeight;
		
		
		guiSkin.customStyles[0].fontSize = Screen.width/10;
		
		//Display a pause dialog




			
			GUI.DrawTexture(new Rect( (SW-SW*0.8f)/1.01f,SH*0.25f,SW*0.6f,SH*0.53f), pauseDialog);
		
		//"Continue" Button
		if(GUI.Button(new Rect(SW*0.62f,(SH-SH*0.18f)/1.4f,SH*0.2f,SH*0.1f),"",guiSkin.customStyles[0])){
			
			// The click plays only when "Sound" is 0, and the listener volume is forced back to 1.
			if(PlayerPrefs.GetInt("Sound") == 0 ){
				audio.PlayOneShot(buttonClick, 2);
				AudioListener.volume = 1;
			}
			
			isPause = false;
		}

		//Restart button
		if(GUI.Button(new Rect(SW*0.26f,(SH-SH*0.18f)/1.4f,SH*0.2f,SH*0.1f),"",guiSkin.customStyles[1])){
			
			if(PlayerPrefs.GetInt("Sound") == 0 ){
				audio.PlayOneShot(buttonClick, 2);
				AudioListener.volume = 1;
			}
			
			// Restart starts the spinner, clears the pause, then reloads the current scene.
			StartCoroutine(Load());
			
			isPause = false;
			
			Application.LoadLevel(Application.loadedLevel);
			
		}
		
		//Main Menu button
		if(GUI.Button(new Rect(SW*0.44f,(SH-SH*0.18f)/1.4f,SH*0.2f,SH*0.1f),"",guiSkin.customStyles[2])){
			
			if(PlayerPrefs.GetInt("Sound") == 0 ){
				audio.PlayOneShot(buttonClick, 2);
				AudioListener.volume = 1;
			}
			
			// Main Menu also sets level_menu and "levelTrue" before loading scene 0.
			StartCoroutine(Load());
			
			PlayerPrefs.SetInt("levelTrue",1);
			
			isPause = false;
			
			level_menu = true;
			
			Application.LoadLevel(0);
			
			isAdsPause = true;
		}
		
	}
	
	public void DrawGamePlayGUI(){
		
		// The scope zooms to field of view 10 and draws the overlay only for the machine gun. With
		// any other weapon the crosshair stays and the field of view is left unchanged.
		if( isSnipper == true){
			if(SelWeapon == WEAPON_GUN){
				camera.fieldOfView = 10;
				GUI.DrawTexture(new Rect(0,0,SW,SH), snipper, ScaleMode.ScaleToFit);
			}else{
				GUI.DrawTexture(new Rect(SW/2-targetPointer.width/3.7f, SH/2 - targetPointer.height/3.4f,targetPointer.width/2,targetPointer.height/2), targetPointer);
			}
			
		}else{
			camera.fieldOfView = 40;	
		}
		
		if(GUI.Button(new Rect(SW-SH*0.175f,SH*0.501f,SH*0.15f,SH*0.15f),SnipperButton,guiSkin.customStyles[5])){
			
			// The scope cannot be toggled until the machine-gun reload time has passed.
			if(Time.time > timeReload) {
				isSnipper = !isSnipper;


			}
		}


		if(GUI.Button(new Rect((SH*0.03f),SH*0.42f,SH*0.15f,SH*0.1f), AKGun,guiSkin.customStyles[5])){
			if(PlayerPrefs.GetInt("Sound") == 0)
			audio.PlayOneShot(buttonClick,2);
		
					SelWeapon = WEAPON_GUN;
					
		
					changeWeapon();
					
			
			
		}


		
		// Switching to the rocket launcher always drops the scope.
		if(GUI.Button(new Rect((SH*0.03f),SH*0.52f,SH*0.15f,SH*0.1f), GunRL,guiSkin.customStyles[5])){
			if(PlayerPrefs.GetInt("Sound") == 0)
			audio.PlayOneShot(buttonClick,2);
				

					
					SelWeapon = WEAPON_RL;
					
					changeWeapon();
					
					isSnipper = false;

				
			
		}

		// The kill and tank targets shown depend on the progress keys: 40 and 9 here, 11 and 3 in
		// the first stage, and 16 and 3 in the second.
		if(PlayerPrefs.GetInt("Active_Level2") == 2 && PlayerPrefs.GetInt("abc") == 3 ){
			
			GUI.Label(new Rect(SH*0.12f,SH*0.2f,SH*0.2f,SH*0.2f),string.Empty +kill_Enemies+"/40",guiSkin.customStyles[5]);
			GUI.DrawTexture(new Rect(SH*0.03f,SH*0.179f,SH*0.08f,SH*0.08f), EnemyTexture);

			GUI.Label(new Rect(SH*0.12f,SH*0.269f,SH*0.2f,SH*0.2f),string.Empty +Destroy_tanks+"/9",guiSkin.customStyles[5]);
			GUI.DrawTexture(new Rect(SH*0.03f,SH*0.249f,SH*0.08f,SH*0.08f), TankTexture);
		}

		if(PlayerPrefs.GetInt("Active_Levell") < 1 || PlayerPrefs.GetInt("abc") == 1 ){
			
			GUI.Label(new Rect(SH*0.12f,SH*0.2f,SH*0.2f,SH*0.2f),string.Empty +kill_Enemies+"/11",guiSkin.customStyles[5]);
			GUI.DrawTexture(new Rect(SH*0.03f,SH*0.179f,SH*0.08f,SH*0.08f), EnemyTexture);

			GUI.Label(new Rect(SH*0.12f,SH*0.269f,SH*0.2f,SH*0.2f),string.Empty +Destroy_tanks+"/3",guiSkin.customStyles[5]);
			GUI.DrawTexture(new Rect(SH*0.03f,SH*0.249f,SH*0.08f,SH*0.08f), TankTexture);
		}
		if(PlayerPrefs.GetInt("Active_Levell") == 1 && PlayerPrefs.GetInt("abc") == 2 ){
			
			GUI.Label(new Rect(SH*0.12f,SH*0.2f,SH*0.2f,SH*0.2f),string.Empty +kill_Enemies+"/16",guiSkin.customStyles[5]);
			GUI.DrawTexture(new Rect(SH*0.03f,SH*0.179f,SH*0.08f,SH*0.08f), EnemyTexture);
			
			GUI.Label(new Rect(SH*0.12f,SH*0.269f,SH*0.2f,SH*0.2f),string.Empty +Destroy_tanks+"/3",guiSkin.customStyles[5]);
			GUI.DrawTexture(new Rect(SH*0.03f,SH*0.249f,SH*0.08f,SH*0.08f), TankTexture);
		}
		

		GUI.DrawTexture(new Rect(SH*0.468f,(SH*0.025f),SH*0.24f,SH*0.05f),AkTextture);
		GUI.DrawTexture(new Rect(SH*0.7242f,(SH*0.025f),SH*0.24f,SH*0.05f),BazokaTextture);

		// Ammo labels show rockets left out of 6, and magazine rounds over the reserve.
		GUI.Label(new Rect(SH*0.81f,(SH*0.029f),SH*0.25f, SH*0.25f), counterRL + " / 6" ,guiSkin.customStyles[4]);
		GUI.Label(new Rect(SH*0.55f,(SH*0.029f),SH*0.25f, SH*0.25f), playerGunBurst + " / " +countReload,guiSkin.customStyles[4]);


		
		//Fire
		for(int i = 0; i < Input.touchCount; i++){
			//Fire Button
			if(rectFire.Contains(Input.GetTouch(i).position) && Input.touchCount >0){
				// Each touch inside rectFire tries to fire. OnGUI runs more than once per frame,
				// so the gun and TT are gated by their animation still playing and the launcher by
				// DFireTime.
				istexFire = false;

				if(SelWeapon == WEAPON_TT)
				{
					
					if(DtimeReload >= 0 && DplayerGunBurst > 0 && !SPlayerProperties.GunTT.animation.isPlaying)
					{
						// Ignore Raycast is skipped by Physics.Raycast's default mask, so
						// checkHit's ray does not stop on this object.
						gameObject.layer = LayerMask.NameToLayer("Ignore Raycast");
						
						StartCoroutine(CameraJerk());
					}
				}
				
				
				// The machine gun fires only after the reload time has passed and while the
				// magazine holds rounds.
				if(SelWeapon == WEAPON_GUN && Time.time > timeReload && countReload >=0 && playerGunBurst > 0) {
					if(!SPlayerProperties.GunMachine.animation.isPlaying) {
						gameObject.layer = LayerMask.NameToLayer("Ignore Raycast");
						StartCoroutine(CameraJerk()); 
					}
				}
				
				if(SelWeapon == WEAPON_RL){


					// rocket count section

					if(counterRL <= 0 && Time.time > DFireTime){

						// Truncating to whole seconds shortens the wait: at Time.time 12.7 the
						// next attempt is allowed after 13.0, only 0.3 s later.
						DFireTime = (int)(Time.time +1);

						if(PlayerPrefs.GetInt("Sound") == 0)
						AudioSource.PlayClipAtPoint(EmptyBurstSound, transform.position);
					}
					else if(Time.time > DFireTime){
					
						DFireTime = (int)(Time.time +1);
						StartCoroutine(CameraJerk());
					}
					
				}

				// A pressed button is drawn 20 pixels larger and offset by 5 pixels.
				if(istexFire == false){
					istexFire = true;
					GUI.DrawTexture(new Rect(SW-SH*0.237f -5 , SH*0.7f - 5, SH*0.236f, SH*0.236f), FireButton);
				}else{
					
					GUI.DrawTexture(new Rect(SW-SH*0.237f , SH*0.7f, SH*0.216f, SH*0.216f), FireButton);
				}

			}else{
				istexFire = true;
			}
			
		}

		// The fire button is drawn on every call, in the released size unless istexFire is still
		// false here.
		if(istexFire == false){
			istexFire = true;
			GUI.DrawTexture(new Rect(SW-SH*0.237f -5 , SH*0.7f - 5, SH*0.236f, SH*0.236f), FireButton);
		}else{
			
			GUI.DrawTexture(new Rect(SW-SH*0.237f , SH*0.7f, SH*0.216f, SH*0.216f), FireButton);
		}
		
		if(PlayerProperties.playerHealth > 0){
			
			//Pause Button
			if(GUI.Button(new Rect(SH*0.03f ,SH*0.005f, SH*0.11f, SH*0.11f), PauseButton,guiSkin.customStyles[5]) || Input.GetKeyDown(KeyCode.Escape)){
				if(PlayerPrefs.GetInt("Sound") == 0 ){
					audio.PlayOneShot(buttonClick, 2);
					AudioListener.volume = 1;
				}
				isPause = true;
				if(isAdsPause == true)
				{
					isAdsPause = false;
				}
			}
			
		}

		
		
	}
	
	/// <summary>
	/// Coroutine for one shot of the selected weapon. It runs the hit raycast, spends ammo and
	/// triggers reloads, and only the rocket branch ever waits.
	/// </summary>
	public IEnumerator CameraJerk(){
		

		if(SelWeapon == WEAPON_GUN)
		{
			SPlayerProperties.GunMachine.animation.Play("Fire");
			
			
			if(PlayerPrefs.GetInt("Sound") == 0)
			AudioSource.PlayClipAtPoint(FireSound, transform.position);
		
			
			// Each round spends one magazine round, raycasts once, and sets the character 0.05
			// above this object's height as a kick.
			if(playerGunBurst > 0){
				playerGunBurst --;
				checkHit();
				
				Vector3 gunPos = character.transform.position;
				gunPos.y = transform.position.y + 0.05f;
				character.transform.position = gunPos;
				
			}
			
			// The auto-reload needs reserve left. From 90 reserve and a full magazine, reloads go
			// 90, 60, 30, 0, so 120 rounds fire before the gun stops.
			if(Time.time > timeReload && playerGunBurst <= 0 && countReload > 0){
				ReloadWeapon();
			}
		}


		if(SelWeapon == WEAPON_TT)
		{
			// The TT reloads the moment its eighth round is spent, with no reserve limit.
			DFireTime = (int)(Time.time +0.5f);
			if(DplayerGunBurst > 0){
				SPlayerProperties.GunTT.animation.Play("TTFire");

				AudioSource.PlayClipAtPoint(TTFireSound, transform.position);
				checkHit();
				Vector3 ttPos = character.transform.position;
				ttPos.y = transform.position.y;
				character.transform.position = ttPos;
				DplayerGunBurst --;
				if(DplayerGunBurst <= 0){
					ReloadWeapon();
				}
			}
			
			
			
			// The TT branch puts this object back on the Default layer after its raycast.
			gameObject.layer = LayerMask.NameToLayer("Default");


			


		}
		

		if(SelWeapon == WEAPON_RL)
		{
			// The launch force is in this object's local space, mostly along its forward axis with
			// a small left and up offset.
			rocket.rigidbody.isKinematic = false;
			counterRL --;
			prefebRLPartical.gameObject.SetActive(true);
			firedRocket = (GameObject)Instantiate(rlRocket, rlRocket.transform.position,rlRocket.transform.rotation);
			firedRocket.rigidbody.AddForce(transform.TransformDirection(new Vector3(-75,75,5000)));

			

			Vector3 rlPos = character.transform.position;
			rlPos.y = transform.position.y + 0.035f;
			character.transform.position = rlPos;

			// rlGunBurst is 1 and is refilled by ReloadWeapon, so every launch raycasts once and
			// then goes through the reload path below.
			if(rlGunBurst > 0){
				checkHit();
				print ("true");
				rlGunBurst --;
			}
			
			if(rlGunBurst <= 0)
			{
				rlRocket.gameObject.SetActive(false);
				ReloadWeapon();
				

				rocket.rigidbody.isKinematic = true; // <<---- fixed missing thing wher zombie went inside;

				// The template stays hidden for one second, and the coroutine resumes the next
				// frame after that.
				yield return new WaitForSeconds(1);
				
				rlRocket.gameObject.SetActive(true);
			}

			// This runs after the wait. On the last rocket, counterRL goes from 1 to 0, the
			// template is shown again at 1030 and then hidden here for good.
			if(counterRL ==0){
				rlRocket.gameObject.SetActive(false);

			}
			
		}
		
	}
	
	/// <summary>
	/// All three weapon models are hidden first, then only the selected one is enabled. During a
	/// gun reload the gun and TT stay hidden, while the launcher is shown regardless.
	/// </summary>
	public void changeWeapon(){

		
		SPlayerProperties.GunTT.SetActive(false);
		SPlayerProperties.GunMachine.SetActive(false);
		SPlayerProperties.RL.SetActive(false);
		isRL = false;

		
		if(SelWeapon == WEAPON_RL)
		{
			isRL = true;
			SPlayerProperties.RL.SetActive(true);
		}
		
		if(SelWeapon == WEAPON_TT  && Time.time > timeReload)
		{
			// Choosing the TT stores "SelectedGun" as 1 and saves it at once.
			PlayerPrefs.SetInt("SelectedGun",1);
			PlayerPrefs.Save();
			SPlayerProperties.GunTT.SetActive(true);
		}
		
		if(SelWeapon == WEAPON_GUN  && Time.time > timeReload)
		{
			SPlayerProperties.GunMachine.SetActive(true);
		}
		
	}

	public void ReloadWeapon(){
		if(SelWeapon == WEAPON_GUN)
			{
			
				if(PlayerPrefs.GetInt("Sound") == 0)
				AudioSource.PlayClipAtPoint(ReloadSound, transform.position);
				
				SPlayerProperties.GunMachine.animation.Play("Reload");
				// The reload end is cut to whole seconds: at Time.time 20.6 the gun is blocked
				// until after 24.0, about 3.4 s.
				timeReload = (int)(Time.time + 4);
				isReloadSec = true;
				// The reserve is not checked here; callers test countReload before calling.
				countReload = countReload - 30;
				playerGunBurst = 30;
				
			}
			
			if(SelWeapon == WEAPON_TT)
			{
				SPlayerProperties.GunTT.animation.Play("TTReload");
				DplayerGunBurst = 8;
				
			}
			
			if(SelWeapon == WEAPON_RL)
			{
				
				// Clearing the launch effect here is what turns it off between rockets.
				prefebRLPartical.gameObject.SetActive(false);
				
				rlGunBurst = 1;
			}
			
		
	}

	//hit to enemies , walls
	public void checkHit(){
		
		
		// The ray runs from the centre of the main camera's viewport, where the crosshair sits. If
		// nothing is hit, the method has no effect.
		Ray ray = Camera.main.ViewportPointToRay(new Vector3(0.5f, 0.5f,0));
		
		if( Physics.Raycast(ray, out hit)){
			if(SelWeapon == WEAPON_TT || SelWeapon == WEAPON_GUN){
				
				Debug.DrawLine(transform.position, hit.point, Color.red);
				
				print (hit.collider.tag);
				// Bullet weapons dispatch on the collider's tag. PatrolEnemy shares the rifle
				// handler, and surfaces only spawn an effect and a sound.
				switch(hit.collider.tag){
					
				case "StaticEnemyRifle":
					HitStaticEnemyRifle();
					break;
				case "StaticEnemyGun":
					HitStaticEnemyGun();
					break;
				case "PatrolEnemy":
					HitStaticEnemyRifle();
					break;
				case "SniperLyingEnemy":
					HitSniperLyingEnemy();
					break;
				case "SniperEnemy":
					HitSniperEnemy();
					break;
				case "Metal":
					GameObject effect = (GameObject)Instantiate(metalEffect, hit.point, transform.rotation);
					Destroy(effect, 1);
					if(PlayerPrefs.GetInt("Sound") == 0)
					AudioSource.PlayClipAtPoint (metalSound, transform.position);
					break;
				case "TankBody":
					GameObject effect3 = (GameObject)Instantiate(metalEffect, hit.point, transform.rotation);
					Destroy(effect3, 1);
					if(PlayerPrefs.GetInt("Sound") == 0)
					AudioSource.PlayClipAtPoint (metalSound, transform.position);
					break;
				case "Concrete":
					GameObject effect1 = (GameObject)Instantiate(concreteEffect, hit.point, transform.rotation);
					Destroy(effect1, 0.7f);
					if(PlayerPrefs.GetInt("Sound") == 0)
					AudioSource.PlayClipAtPoint (concreteSound, transform.position);
					break;
				case "Building":
					GameObject effect2 = (GameObject)Instantiate(concreteEffect, hit.point, transform.rotation);
					Destroy(effect2, 0.7f);
					if(PlayerPrefs.GetInt("Sound") == 0)
					AudioSource.PlayClipAtPoint (concreteSound, transform.position);
					break;
				case "Dirt":
					
					GameObject effect4 = (GameObject)Instantiate(dirtEffect, hit.point, transform.rotation);
					Destroy(effect4, 1);
					break;
				case "Health":
					
					// A Health pickup is taken by shooting it: health becomes 999.9999 and the
					// pickup object is deactivated.
					PlayerProperties.playerHealth = 999.9999f;
					hit.collider.gameObject.SetActive(false);
					break;


		
				}
			}
			
			// For rockets, walls, Building and computer tags end the check with no effect, and any
			// unlisted tag clears Tank_Texture.
			if(SelWeapon == WEAPON_RL){
				Debug.DrawLine(transform.position, hit.point, Color.red);
				
				switch(hit.collider.tag){
					
				case "wall1":
					return;
				case "wall2":
					
					return;
				case "wall3":
					
					return;
				case "StaticEnemyRifle":
					HitStaticEnemyRifle();
					break;
				case "StaticEnemyGun":
					HitStaticEnemyGun();
					break;
				case "PatrolEnemy":
					HitStaticEnemyRifle();
					break;
				case "Health":
					
					PlayerProperties.playerHealth = 999.9999f;
					hit.collider.gameObject.SetActive(false);
					break;
					
				case "SniperLyingEnemy":
					HitSniperLyingEnemy();
					break;
				case "SniperEnemy":
					HitSniperEnemy();
					break;
				case "TankBody":
					GameObject effect3 = (GameObject)Instantiate(tankeffect, hit.point, transform.rotation);
					Tank_Texture = true;
					Destroy(effect3, 10);
					// The disabled collider lets a second rocket pass through the dying tank.
					hit.collider.enabled = false;
					// The tank object goes after 1 s, and TankHit is scheduled for the same moment
					// to add the score and the tank count.
					Destroy(hit.collider.gameObject, 1);
					
					Invoke("TankHit", 1);
					break;
				case "Building":
					return;
				case "computer":
					return;
				default:
					Tank_Texture = false;
					break;
				}
			}
		}
		
	}

	public void CheckpointClear(){

	}
	/// <summary>
	/// Shared by the rifle and patrol tags. A kill disables the collider so later rays pass
	/// through, adds 10 score and one kill, and plays the death sounds.
	/// </summary>
	public void HitStaticEnemyRifle(){
		GameObject blood = (GameObject) Instantiate(bloodEffect,hit.point, transform.rotation);
		Destroy(blood,0.5f);
		
		// check enemy power
		enemyPower --;
		
		
		if(enemyPower == 0){
			hit.collider.enabled = false;
			
			if(PlayerPrefs.GetInt("Sound") == 0)
			audio.PlayOneShot(enemyDie1, 5);
			
			score = score + 10;
			
			kill_Enemies++;
			if(PlayerPrefs.GetInt("Sound") == 0)
			PlayAudioClip(enemyDie2,hit.point,1,25);
			
			
			// Animation layer 4 lets the death clip override the enemy's lower-layer clips.
			hit.collider.gameObject.animation["Daying_on_belt"].layer = 4;
			hit.collider.animation["Daying_on_belt"].speed = 0.4f;
			hit.collider.gameObject.animation.Play("Daying_on_belt");
			
			// Freezing position and rotation keeps the body from being pushed while the 3.55 s
			// death plays.
			hit.collider.rigidbody.constraints = RigidbodyConstraints.FreezePosition | RigidbodyConstraints.FreezeRotationX |
				RigidbodyConstraints.FreezeRotationY | RigidbodyConstraints.FreezeRotationZ;
			
			
			
			Destroy(hit.collider.gameObject,3.55f);
			
			enemyPower = 1;
		}
	}

	/// <summary>
	/// Same flow as the rifle handler, with the machine-gunner death clip at 0.8 speed.
	/// </summary>
	public void HitStaticEnemyGun(){
		GameObject blood = (GameObject) Instantiate(bloodEffect,hit.point, transform.rotation);
		Destroy(blood,0.5f);
		
		enemyPower --;
		
		if(enemyPower == 0){
			hit.collider.enabled = false;
			
			if(PlayerPrefs.GetInt("Sound") == 0)
			audio.PlayOneShot(enemyDie1, 5);
			
			score = score + 10;
			
			kill_Enemies++;
			
			if(PlayerPrefs.GetInt("Sound") == 0)
			PlayAudioClip(enemyDie2,hit.point,1,25);
			
			
			hit.collider.gameObject.animation["MG_Die_on_belt"].layer = 4;
			
			hit.collider.animation["MG_Die_on_belt"].speed = 0.8f;
			hit.collider.gameObject.animation.Play("MG_Die_on_belt");
			
			hit.collider.rigidbody.constraints = RigidbodyConstraints.FreezePosition | RigidbodyConstraints.FreezeRotationX |
				RigidbodyConstraints.FreezeRotationY | RigidbodyConstraints.FreezeRotationZ;
			
			
			
			Destroy(hit.collider.gameObject, 3.55f);
			
			enemyPower = 1;
		}
	}
	
	/// <summary>
	/// Kills of this type add score but leave kill_Enemies, and so the HUD kill count, unchanged.
	/// </summary>
	public void HitSniperLyingEnemy(){
		
		GameObject blood = (GameObject) Instantiate(bloodEffect,hit.point, transform.rotation);
		Destroy(blood,0.5f);
		
		enemyPower --;
		
		
		if(enemyPower == 0){
			hit.collider.enabled = false;
			
			if(PlayerPrefs.GetInt("Sound") == 0)
			audio.PlayOneShot(enemyDie1, 5);
			
			score = score + 10;
			
			if(PlayerPrefs.GetInt("Sound") == 0)
			PlayAudioClip(enemyDie1, hit.point, 1, 15);
			
			
			
			// Layer 3 and 0.2 speed make the lying death slow; the object is removed after 2
			// seconds.
			hit.collider.gameObject.animation["Daying_lying"].layer = 3;
			
			hit.collider.animation["Daying_lying"].speed = 0.2f;
			hit.collider.gameObject.animation.Play("Daying_lying");
			
			
			hit.collider.rigidbody.constraints = RigidbodyConstraints.FreezePosition | RigidbodyConstraints.FreezeRotationX |
				RigidbodyConstraints.FreezeRotationY | RigidbodyConstraints.FreezeRotationZ;
			
			
			
			Destroy(hit.collider.gameObject,2);
			
			enemyPower = 1;
		}
	}
	
	/// <summary>
	/// Also leaves kill_Enemies unchanged.
	/// </summary>
	public void HitSniperEnemy(){
		
		GameObject blood = (GameObject) Instantiate(bloodEffect,hit.point, transform.rotation);
		Destroy(blood,0.5f);
		
		enemyPower --;
		
		
		if(enemyPower == 0){
			hit.collider.enabled = false;
			
			if(PlayerPrefs.GetInt("Sound") == 0)
			audio.PlayOneShot(enemyDie1, 5);
			
			score = score + 10;
			
			if(PlayerPrefs.GetInt("Sound") == 0)
			PlayAudioClip(enemyDie2,hit.point,1,15);
			
			
			// Destroy is deferred to the end of the frame, so the enemy's rotation can still be
			// read for the ragdoll, which is removed after 5 seconds.
			Destroy(hit.collider.gameObject);
			
			GameObject enemyRD = (GameObject)Instantiate(enemyRegdollPrefab, hit.point, hit.collider.gameObject.transform.rotation);
			Destroy(enemyRD,5);
			
			enemyPower = 1;
		}
	}


	
	/// <summary>
	/// Invoked by name from checkHit one second after a rocket hits a tank.
	/// </summary>
	public void TankHit(){
		HitTank();
	}
	public void HitTank(){
		score = score +20;
		
		
		
		Destroy_tanks++;
		
		
		
	}

	//fired building has wood
	public void BuildingFire(){
		// Spawns smoke and fire at the pose of the object last hit, so hit must still refer to a
		// live collider.
		Instantiate(prefabBuildingSmoke, hit.collider.transform.position, hit.collider.transform.rotation);
		Instantiate(prefabBuildingFire, hit.collider.transform.position, hit.collider.transform.rotation);
	}

	/// <summary>
	/// Raises collectionActivation and clears zombieActive so OnGUI can schedule this again.
	/// </summary>
	public void ActivateNextZombiesCollection(){
		collectionActivation  = true;
		zombieActive = false;
	}

	public void ForBirdsAudio(){
		
		// This class only ever raises these ambient flags, each on its own repeating timer.
		isPlayBirdsAudio = true;
		
		Invoke("ForBirdsAudio", 15);
	}
	
	public void ForCrowAudio(){
		isPlayCrowAudio = true;
		
		Invoke("ForCrowAudio", 20);
	}
	
	public void ForWindCrossingAudio(){
		isPlayWindCrossingAudio = true;
		
		Invoke("ForWindCrossingAudio", 9);
	}
	
	public void GameEndWrongly(){
		// A zero health triggers the game-over dialog on the next OnGUI.
		PlayerProperties.playerHealth = 0;
	}
	
	/// <summary>
	/// Guards OnGUI's 10-second Invoke so it is scheduled only once per cycle.
	/// </summary>
	bool zombieActive = false;

	
	public void LevelExplosionTrue(){
		isPlayLevelExplosion = true;
	}
	
	public bool isPlayBirdsAudio = false;
	public bool isPlayCrowAudio = false;
	public bool isPlayWindCrossingAudio = false;
	public bool isbreathe = false;
	


	[System.NonSerialized]
	public static bool LevelDisable = false;
	public GameObject flashing_Label;
	
	[System.NonSerialized]
	public static int kill_Enemies = 0;
	[System.NonSerialized]
	public static int Destroy_tanks = 0;
	[System.NonSerialized]
	public static bool Tank_Texture = false;
	[System.NonSerialized]
	public static bool level_menu = false;
	[System.NonSerialized]
	public static bool gameStop = false;

	/// <summary>
	/// Set for the one call in which the first dialog's Next is pressed, so the stage-two dialog
	/// cannot draw before the scene changes.
	/// </summary>
	public bool NextButton = false;


	// function to play music clips when enemy dead for more than one
	public AudioSource PlayAudioClip(AudioClip clip, Vector3 position, float volume, float distance) {
		
		// Plays the clip from a temporary object at the given point, with minDistance set from
		// distance. The object is destroyed after the clip's length, so the returned source is
		// only valid until then.
		GameObject go = new GameObject("One shot audio");
		go.transform.position = position;
		AudioSource source = (AudioSource)go.AddComponent(typeof (AudioSource));
		
		source.clip = clip;
		source.volume = volume;
		source.minDistance = distance;
		source.Play();

		// The clip is also played on this object's own AudioSource at volume 2.
		audio.PlayOneShot(clip, 2);
		
		Destroy (go, clip.length);
		
		return source;
	}


		// loading function

	public IEnumerator Load(){
		// Shows the large native busy spinner. Callers start this coroutine and then call
		// Application.LoadLevel straight away.
		Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
		Handheld.StartActivityIndicator ();

		// A zero-second wait resumes on the next frame, which ends the coroutine.
		yield return new WaitForSeconds(0);
	}



}
