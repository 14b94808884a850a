/*
 * Runs one level's session. Awake and Start read the sound settings and saved stock from
 * PlayerPrefs and reset the per-level counters. Update handles Escape pausing, weapon cycling, the
 * kill thresholds that end a level, and hit sounds. OnGUI draws the HUD, the pause dialog and the
 * sliding end panel. Most session state goes through PlayerPrefs: "PHealth" holds the player's
 * health and is read here to decide death, and keys such as "GameOver", "LevelClear", "Pause" and
 * "PauseClicked" are written for other code to read. Static fields such as isPause, score,
 * Counter_Weapon and Enemies_Counter are shared with other components.
 */
using UnityEngine;

public class GamePlay : MonoBehaviour 
{
	/// <summary>
	/// These are read once, when the component is constructed. The health bar and some pause and
	/// end rects scale from these values, while other rects read Screen again on each call.
	/// </summary>
	private float SW = Screen.width;
	private float SH = Screen.height;
	
	public static bool isGameOver =true;
	public float playerHealth = 1000f;
	public Texture blood;
	public AudioSource music;
	public static bool gotAmmo;
	
	private  int gunchanger;
	public AudioClip explosionSound;
	public static bool isGamePaused;
	public Texture Ammo;
	public AudioClip GameOverShout;
	public AudioClip playerDamage;
	public AudioClip[] hitSounds;
	public bool ShoutStatus;
	public float gameScore;
	public float gameBestScore;
	/// <summary>
	/// Holds kills for this session. Start resets it, the HUD shows it, and it is merged into
	/// bestscore, killed and gameScore when the session ends.
	/// </summary>
	public static int score;
	public int killedAll;
	public int bestScore;
	/// <summary>
	/// This is the shared pause flag. Escape and the HUD pause button set it, and OnGUI draws the
	/// pause dialog while it is true and PHealth is above zero.
	/// </summary>
	public static bool isPause=false;
	public static bool isHideCrossOver;
	public GUISkin guiSkin;
	public GUISkin GuiSkin;
	public Texture texPause;
	public Texture clockBG;
	public Texture clockFGred;
	public Texture Strip;
	public Texture BoxScore;
	public Texture TimeBox;
	public Texture clockFG;
	public Texture gameOverFailedTexture;
	public Texture gameOverClearedTexture;
	public Texture gamePause;
	public Texture shootTex;
	public static bool isSnipper = false;
	private int timeReload;
	public static bool isReadarShow;
	public static bool isTextureFireZoom;
	private float clockFGMaxWidth;
	float currentHealth = 100f;
	float btnHealthX,btnHealthY,btnHealthWidth,btnHealthHeight,newBarWidth;
	public HeliActivationAttack haA;
	public static bool levelClearEscPressed;
	/// <summary>
	/// This is true on load. The first OnGUI pass clears it after starting the timer, so the HUD
	/// button and health bar are skipped on that one pass.
	/// </summary>
	public static bool help;
	public static bool isRedarShowing;
	/// <summary>
	/// This is an absolute Time.time value, not a duration: the load time plus initialTime.
	/// </summary>
	public float timeRemaining;
	public float initialTime;
	public float timeConsumed;
	public int timeleft;
	public RadarSystem REnable;
	public CheckDestinationPoints CheckE;
	public Gun GEnable;
	public bool gameover;
	
	void Awake()
	{
		
		// Only the scene named Level1 starts with gotAmmo false.
		if(Application.loadedLevelName == "Level1") 
		{
			gotAmmo = false;
		}
		else
		{
			gotAmmo = true;
		}

		if(PlayerPrefs.GetString("MusicOn") == "False")
			{music.enabled = false;}
		
		else{music.enabled = true;}
		
		if(PlayerPrefs.GetString("SoundOn") == "False")
		{AudioListener.volume = 0 ;}
		else{
			// A missing key reads as an empty string, so it is written as "True" here. Start and
			// the unpause path test for "True" and would mute otherwise.
			PlayerPrefs.SetString("SoundOn" , "True");
			AudioListener.volume = 1;}
		
	}
	/// <summary>
	/// Invoked two seconds after a kill threshold is met. Setting gameEnd sends OnGUI down the
	/// level-cleared path.
	/// </summary>
	void EnableCheckEnd()
{
	CheckE.gameEnd = true;
}
	void Update () 
	{
		
			
		// Escape toggles pause only while the player is alive and the level has not ended, so it
		// cannot bring play back from the end panel.
		if(PlayerPrefs.GetFloat("PHealth") > 0 && (CheckE.gameEnd== false) &&  Input.GetKeyDown(KeyCode.Escape))
		{
			isPause =  !isPause;
			if(isPause == true)
			{
				
			// EscapeAddBool lets the "Pause" pref be set to 1 once per pause; the unpause path
			// re-arms it.
			if(EscapeAddBool == true)
			{
				PlayerPrefs.SetInt("Pause" , 1);
				EscapeAddBool =  false;	
			}
			
				REnable.enabled = false;
				fpsController.enabled = false;
				fpsInputController.enabled = false;
				// Scaled time stops here. GameOverBool hides the HUD buttons in OnGUI until play
				// resumes.
				Time.timeScale = 0;
				GameOverBool=true;
		
				 AudioListener.volume = 0;
				PlayerPrefs.SetString("PauseClicked" , "True");
			
			}else
			{
				
				REnable.enabled = true;
				fpsController.enabled = true;
				fpsInputController.enabled = true;
				EscapeAddBool = true;
				// Sound is restored from the SoundOn pref rather than forced on, so a muted player
				// stays muted.
				if(PlayerPrefs.GetString("SoundOn") == "True")
				{AudioListener.volume = 1 ;}
				else{AudioListener.volume = 0;}
				PlayerPrefs.SetString("PauseClicked" , "False");
				GameOverBool=false;
				Time.timeScale = 1;
			}
		}
		
		// Kill thresholds by build index: 6 for index 2, 8 for index 3, 11 for index 4, and 10 for
		// indexes 5 and 6. Once a threshold is reached, EnableCheckEnd declares the end two
		// seconds later.
		if(Enemies_Counter >= 6 && Application.loadedLevel == 2)
        {
        	Invoke("EnableCheckEnd" , 2f);
        }
        
        if(Enemies_Counter >= 8 && Application.loadedLevel == 3)
        {
        	Invoke("EnableCheckEnd" , 2f);
        }
        
        if(Enemies_Counter >= 11 && Application.loadedLevel == 4)
        {
        	Invoke("EnableCheckEnd" , 2f);
        }
        
        if(Enemies_Counter >= 10 && Application.loadedLevel == 5)
        {
        	Invoke("EnableCheckEnd" , 2f);
        }
        
        if(Enemies_Counter >= 10 && Application.loadedLevel == 6)
        {
        	Invoke("EnableCheckEnd" , 2f);
        }
        
		// A cycles forward and B cycles back, and neither works while Gun.ReloadBool is set.
		// onceGun marks that the active gun must be switched below, and B stops at 0.
		if(Gun.ReloadBool == false && Input.GetKeyUp(KeyCode.A))
        {
        	ChangingWeapons = !ChangingWeapons;
        	onceGun = true;
        	Counter_Weapon ++;
        	
        }
        
        if(Gun.ReloadBool == false && Input.GetKeyUp(KeyCode.B))
        {
        	ChangingWeapons = !ChangingWeapons;
        	onceGun = true;
        	if(Counter_Weapon > 0)
        	{
        	Counter_Weapon --;
        	}
        }
        
        // Wraps the forward cycle by build index: index 2 has weapons 0–1, index 3 has 0–2, index
        // 4 has 0–3. Example: at index 3 with weapon 2, pressing A gives 3, which is reset to 0.
        if(Counter_Weapon > 1 && Application.loadedLevel == 2)
        {
        	Counter_Weapon = 0;
        }else if(Counter_Weapon > 2 && Application.loadedLevel == 3)
        {
        	Counter_Weapon = 0;
        }else if(Counter_Weapon > 3 && Application.loadedLevel == 4)
        {
        	Counter_Weapon = 0;
        }
        
        
        // Each branch calls SwitchGun once per change and then searches for a Gun again. GEnable
        // then refers to the Gun found after the switch, which is where Clip and Zooming are later
        // read.
        if(Counter_Weapon == 0)
{
if(onceGun == true)
{
gunHandle.SwitchGun(0);
GEnable = Object.FindObjectOfType(typeof(Gun)) as Gun;
onceGun = false;
}
}
 if(Counter_Weapon == 1)
{
 if(onceGun == true)
{
gunHandle.SwitchGun(1);
GEnable = Object.FindObjectOfType(typeof(Gun)) as Gun;
onceGun = false;
}
}
if(Counter_Weapon == 2)
{
 if(onceGun == true)
{
gunHandle.SwitchGun(2);
GEnable = Object.FindObjectOfType(typeof(Gun)) as Gun;
onceGun = false;
}
}
if(Counter_Weapon == 3)
{
 if(onceGun == true)
{
gunHandle.SwitchGun(3);
GEnable = Object.FindObjectOfType(typeof(Gun)) as Gun;
onceGun = false;
}
}

// Consumes the static hit flags on HeliDestroy, CollisionDetectionFireActivation and jetDestroy.
// One random clip plays, then all three flags are cleared. Random.Range with ints excludes the
// upper bound, so any hitSounds index can be picked.
if(HeliDestroy.heliHitted  || CollisionDetectionFireActivation.tankhitted || jetDestroy.jethitted)
{
	audio.PlayOneShot(hitSounds[Random.Range(0,hitSounds.Length)]);
	HeliDestroy.heliHitted = false;
	CollisionDetectionFireActivation.tankhitted = false;
	jetDestroy.jethitted = false;
}


}

	void Start () 
	{
		EscapeAddBool = true;
		
		if(PlayerPrefs.GetString("SoundOn") == "True")
		{AudioListener.volume = 1;}
		else{AudioListener.volume = 0;}
		GameOverBool=false;
		PlayerPrefs.SetString("PauseClicked" , "False");
		Enemies_Counter = 0;
		Counter_Weapon = 0;
		// Full health is 1000 in the PHealth pref. OnGUI and DrawHealthBar treat 0 or below as
		// death.
		PlayerPrefs.SetFloat("PHealth",1000f);
		ChangingWeapons = true;
		PlayerPrefs.SetInt("Pause" , 0);
		PlayerPrefs.SetInt("GameOver" , 0);
		PlayerPrefs.SetInt("LevelClear" , 0);
		enterStore = false;
		movedetails = 1.1f;
		moveLR = 1.289f;
		moveLG = 1.385f;
		moveLH = 1.48f;
		moveLM = 1.691f;
		moveRocket = -0.2f;
		moveHealth = 1.1f;
		moveRDia = 1.0f;
		moveRGHButton = 1.035f;
		warr1 = false;
		warr2 = false;
		haA = Object.FindObjectOfType(typeof(HeliActivationAttack)) as HeliActivationAttack;
		CheckE = Object.FindObjectOfType(typeof(CheckDestinationPoints)) as CheckDestinationPoints;
		GEnable = Object.FindObjectOfType(typeof(Gun)) as Gun;
		// Money and health packs come from prefs here. The pause dialog and the end branch write
		// them back.
		StatisticsAll.moneyAll = PlayerPrefs.GetInt("MoneyTotal");
		CheckE.healthCounter = PlayerPrefs.GetInt("HealthPacks");
		PlayerPrefs.SetInt("tankc" , 0);
		PlayerPrefs.SetInt("apachi" , 0);
		PlayerPrefs.SetInt("jetC" , 0);
		PlayerPrefs.Save();
		
		// Records the level number by scene name. Level1 also guarantees at least two health
		// packs.
		if(Application.loadedLevelName == "Level1")
		{
			PlayerPrefs.SetInt("Level" , 1);
			if(CheckE.healthCounter < 2)
		    {CheckE.healthCounter = 2;}
		    PlayerPrefs.Save();
		}else if(Application.loadedLevelName == "Level2")
		{
			PlayerPrefs.SetInt("Level" , 2);
			PlayerPrefs.Save();
		}else if(Application.loadedLevelName == "Level3")
		{
			PlayerPrefs.SetInt("Level" , 3);
			PlayerPrefs.Save();
		}else if(Application.loadedLevelName == "Level4")
		{
			PlayerPrefs.SetInt("Level" , 4);
			PlayerPrefs.Save();
		}else if(Application.loadedLevelName == "Level5")
		{
			PlayerPrefs.SetInt("Level" , 5);
			PlayerPrefs.Save();
		}else if(Application.loadedLevelName == "Level6")
		{
			PlayerPrefs.SetInt("Level" , 6);
			PlayerPrefs.Save();
		}else if(Application.loadedLevelName == "Level7")
		{
			PlayerPrefs.SetInt("Level" , 7);
			PlayerPrefs.Save();
		}else if(Application.loadedLevelName == "Level8")
		{
			PlayerPrefs.SetInt("Level" , 8);
			PlayerPrefs.Save();
		}else if(Application.loadedLevelName == "Level9")
		{
			PlayerPrefs.SetInt("Level" , 9);
			PlayerPrefs.Save();
		}else if(Application.loadedLevelName == "Level10")
		{
			PlayerPrefs.SetInt("Level" , 10);
			PlayerPrefs.Save();

		}

		// gameover gates the one-time save block in OnGUI's end branch.
		gameover = true;
		ShoutStatus = true;
		// Caps the stored rocket and health pack counts, and the in-scene health count, at 99.
		if(PlayerPrefs.GetInt("RocketAmount") > 99)
		{PlayerPrefs.SetInt("RocketAmount" , 99);}

		if(PlayerPrefs.GetInt("HealthPacks") > 99)
		{PlayerPrefs.SetInt("HealthPacks" , 99);}
		
		if(CheckE.healthCounter > 99)
		{CheckE.healthCounter = 99;}
		
		movePause = -0.5f;
		timeRemaining = Time.time + initialTime;
		REnable = Object.FindObjectOfType(typeof(RadarSystem)) as RadarSystem;
		GEnable = Object.FindObjectOfType(typeof(Gun)) as Gun;
		CheckE.enabled = true;
		REnable.enabled = true;
		Time.timeScale = 1;
		help = true;
		isRedarShowing = false;
		levelClearEscPressed = false;
		score =0;
		gameScore =0;
		playerHealth = 1000f;
		currentHealth = 100f;
		// The bar rect scales with the captured screen size. Example at 800x480: 240 wide, 48
		// high, x at 97.6.
		btnHealthWidth = SH*0.5f;
		btnHealthHeight = SH*0.1f;
		btnHealthX = SW*0.122f;
		btnHealthY = SH*0.0f;
		isPause = false;
		// The GunHanddle on this object is the one that SwitchGun, Zoom and enabled go through.
		gunHandle=GetComponent<GunHanddle>();
	}
	public bool isDeathAds = true;
	void ShowAdds()
	{
		isDeathAds = false;
	}
/// <summary>
/// Invoked 0.3 seconds after a blood overlay is drawn. Clearing both flags ends the red flash.
/// </summary>
void delayIt()
{
	MarineTroopHitDownRun.isDrawBloodTexture1 = false;
	HeliActivationAttack.isDrawBloodTexture1 = false;
}
	public FPSController fpsController;
	public FPSInputController fpsInputController;
	private GunHanddle gunHanddle;
	public GunHanddle gunHandle;
	void OnGUI()
	{
		// The HUD draws only while GameOverBool is false, which is cleared in Start and on resume,
		// and set on pause and at the end. It shows score, best score, and next and previous
		// weapon buttons that mirror the A and B keys.
		if(GameOverBool == false)
		{
			GUI.Button(new Rect(Screen.width * 0.475f , Screen.height * 0.01f , Screen.width * 0.14f , Screen.height * 0.07f ), "" , guiSkin.customStyles[12]);
			GUI.Button(new Rect(Screen.width * 0.63f , Screen.height * 0.01f , Screen.width * 0.14f , Screen.height * 0.07f ), "" , guiSkin.customStyles[13]);
			GUI.Label(new Rect(Screen.width * 0.58f , Screen.height * 0.01f , Screen.width * 0.14f , Screen.height * 0.07f ),""+score, guiSkin.customStyles[2]);
			GUI.Label(new Rect(Screen.width * 0.72f , Screen.height * 0.01f , Screen.width *0.14f	, Screen.height * 0.07f ),""+PlayerPrefs.GetInt("bestscore"), guiSkin.customStyles[2]);
		
		
		if(Gun.ReloadBool == false)
		{
			 if(GUI.Button(new Rect(Screen.width * 0.035f , Screen.height * 0.18f , Screen.width * 0.06f , Screen.height * 0.10f ), "" , (guiSkin.customStyles[19])))
						{
							
							ChangingWeapons = !ChangingWeapons;
							onceGun = true;
							Counter_Weapon ++;
						}
		}
		
		// The previous-weapon button appears only above weapon 0.
		if(Gun.ReloadBool == false &&Counter_Weapon > 0)
		{
			 if(GUI.Button(new Rect(Screen.width * 0.035f , Screen.height * 0.47f , Screen.width * 0.06f , Screen.height * 0.10f ), "" , guiSkin.customStyles[20]))
						{
							ChangingWeapons = !ChangingWeapons;
							onceGun = true;
							if(Counter_Weapon > 0)
							{
							Counter_Weapon --;
							}
						
						}
		}


// The weapon icon is chosen by scene name and Counter_Weapon. Level1 uses styles 15 and 18, Level2
// uses 15, 16 and 18, and Level3 uses 15 to 18. A value with no branch draws no icon.
if(Application.loadedLevelName == "Level1")
{
	if(Counter_Weapon == 0)
		{
		GUI.Button(new Rect(Screen.width * 0.005f , Screen.height * 0.32f , Screen.width * 0.12f , Screen.height * 0.12f ), "" ,( guiSkin.customStyles[15]));
		}
		
		if(Counter_Weapon == 1)
		{
		GUI.Button(new Rect(Screen.width * 0.005f , Screen.height * 0.32f , Screen.width * 0.12f , Screen.height * 0.12f ), "" , (guiSkin.customStyles[18]));
		}
}
if(Application.loadedLevelName == "Level2")
{
	if(Counter_Weapon == 0)
		{
		GUI.Button(new Rect(Screen.width * 0.005f , Screen.height * 0.32f , Screen.width * 0.12f , Screen.height * 0.12f ), "" ,( guiSkin.customStyles[15]));
		}
		
		if(Counter_Weapon == 1)
		{
		GUI.Button(new Rect(Screen.width * 0.005f , Screen.height * 0.32f , Screen.width * 0.12f , Screen.height * 0.12f ), "" , (guiSkin.customStyles[16]));
		}
		
		if(Counter_Weapon == 2)
		{
		GUI.Button(new Rect(Screen.width * 0.005f , Screen.height * 0.32f , Screen.width * 0.12f , Screen.height * 0.12f ), "" , (guiSkin.customStyles[18]));
		}
		
		
}

if(Application.loadedLevelName == "Level3")
{
	if(Counter_Weapon == 0)
		{
		GUI.Button(new Rect(Screen.width * 0.005f , Screen.height * 0.32f , Screen.width * 0.12f , Screen.height * 0.12f ), "" ,( guiSkin.customStyles[15]));
		}
		
		if(Counter_Weapon == 1)
		{
		GUI.Button(new Rect(Screen.width * 0.005f , Screen.height * 0.32f , Screen.width * 0.12f , Screen.height * 0.12f ), "" , (guiSkin.customStyles[16]));
		}
		
		if(Counter_Weapon == 2)
		{
		GUI.Button(new Rect(Screen.width * 0.005f , Screen.height * 0.32f , Screen.width * 0.12f , Screen.height * 0.12f ), "" , (guiSkin.customStyles[17]));
		}
		
		if(Counter_Weapon == 3)
		{
		GUI.Button(new Rect(Screen.width * 0.005f , Screen.height * 0.32f , Screen.width * 0.12f , Screen.height * 0.12f ), "" , (guiSkin.customStyles[18]));
		}
		

}

		
		}
		
		// Leaves zoom once the level is cleared or the player is dead, before the end panel is
		// drawn.
		if((CheckE.gameEnd== true || PlayerPrefs.GetFloat("PHealth") <= 0) )
        {
        	if(GEnable.Zooming == true)
        	{
        		gunHandle.Zoom();
        	}
        }
        
		// After a clear, GameEnd zeroes PHealth four seconds later. Movement and input are
		// disabled meanwhile.
		if(CheckE.gameEnd == true)
	    {
	    	Invoke("GameEnd" , 4.0f);
	    	fpsController.enabled = false;
	    	gunHandle.enabled =false;
	    	fpsInputController.enabled = false;
	    }
	    
	    // The first pass after load starts the clock. timeConsumed holds the start time until the
	    // end branch turns it into elapsed seconds.
	    if(help == true)
		    {
		    	help = false;
		    	REnable.enabled = true;
				timeRemaining = Time.time + initialTime;
                timeConsumed = Time.time;
		    	
		    }
		    
		// Draws a full-screen blood overlay for either hit flag during play, and clears it through
		// delayIt.
		if(MarineTroopHitDownRun.isDrawBloodTexture1 == true && CheckE.gameEnd== false)
	    {
	    	GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height), blood);
	    	Invoke("delayIt" , 0.3f);
	    }
	    
	    if(HeliActivationAttack.isDrawBloodTexture1 == true && CheckE.gameEnd== false)
	    {
	    	GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height), blood);
	    	Invoke("delayIt" , 0.3f);
	    }
	    
		
		GUI.skin = guiSkin;
		// Font sizes use integer arithmetic. At 800 px wide, styles 2 and 7 get 800*15/500 = 24
		// and style 8 gets 17.
		guiSkin.customStyles[2].fontSize = Screen.width*15/500;
		guiSkin.customStyles[3].fontSize = Screen.width*14/500;
		guiSkin.customStyles[7].fontSize =  Screen.width*15/500;
		guiSkin.customStyles[8].fontSize =  Screen.width*11/500;
		// When alive, the HUD pause button is drawn unless paused; when paused, the pause dialog
		// is drawn instead.
		if(isPause == false && PlayerPrefs.GetFloat("PHealth")>0)
		{
			GUI.depth = 0;
			if(help==false){DrawGamePlayGUI();	}
		}
		if(isPause == true && PlayerPrefs.GetFloat("PHealth") > 0)
		{
			DrawPauseDialog();
		}
		
		guiSkin.customStyles[1].fontSize =  Screen.width*15/500;
		
		// This end branch runs on every OnGUI call once health is gone or the level is cleared. It
		// mutes sound, freezes time and turns off the radar, destination checks and player
		// controls.
		if(PlayerPrefs.GetFloat("PHealth") <= 0 || CheckE.gameEnd == true)
		{
			PlayerPrefs.SetString("PauseClicked" , "True");
			AudioListener.volume = 0 ;
			GameOverBool=true;
			REnable.enabled = false;
			CheckE.enabled = false;
			Time.timeScale = 0;
			isPause = false;
			MarineTroopHitDownRun.isDrawBloodTexture1 = false;
			HeliActivationAttack.isDrawBloodTexture1 = false;
			fpsController.enabled = false;
			fpsInputController.enabled = false;
			
			gunHandle.enabled = true;
			
			// gameover is set true in Start, so the saves below run once per session.
			if(gameover)
			{
				PlayerPrefs.SetInt("MoneyTotal", StatisticsAll.moneyAll);
				gameover=false;
				// bestscore keeps the highest kill count. A tie also rewrites it.
				if(score >= PlayerPrefs.GetInt("bestscore"))
				{
					bestScore = score;
					PlayerPrefs.SetInt("bestscore", bestScore);
					PlayerPrefs.Save();
				}
				
				// onlyonce is initialised true for each component instance. It records clear or
				// failure exactly once and builds gameScore.
				if(onlyonce == true)
				{
					if(CheckE.gameEnd == true)
					{
						PlayerPrefs.SetInt("LevelClear" , 1);
					}else
					{
					Debug.Log("gameover");
					PlayerPrefs.SetInt("GameOver" , 1);
					}
					PlayerPrefs.SetInt("RocketAmount" , GEnable.Clip);
					PlayerPrefs.SetInt("HealthPacks" , CheckE.healthCounter);
					// Example: cleared with score 5 and 200 money gives 10000 + 5*100 + 200*10 =
					// 12500. A failure with the same numbers gives 2500.
					if(CheckE.gameEnd == true)
					{gameScore += 10000;}
					gameScore +=  score*100;
					gameScore +=  StatisticsAll.moneyAll*10;
					onlyonce = false;
				}
				
				if(gameScore >=PlayerPrefs.GetFloat("gamebestscore"))
				{
					gameBestScore = gameScore;
					gameBestScore = Mathf.FloorToInt(gameBestScore);
					PlayerPrefs.SetFloat("gamebestscore", gameBestScore);
					PlayerPrefs.Save();
				}

	
				// The "killed" pref accumulates kills across all sessions.
				killedAll = PlayerPrefs.GetInt("killed");
				killedAll += score;
				PlayerPrefs.SetInt("killed", killedAll);
				PlayerPrefs.Save();
				gameScore = Mathf.FloorToInt(gameScore);
				timeConsumed = Mathf.FloorToInt(Time.time - timeConsumed);
			}
			
			// Time.fixedDeltaTime is not reduced by timeScale, so the panel still slides while
			// time is frozen. Example with 0.02: factor 0.13, so -0.5 becomes -0.435 on the first
			// call and approaches 0.
			movePause = Mathf.Lerp(movePause,0,6.5f*Time.fixedDeltaTime);
			
			// The panel image differs for failure and clear. Both share the Restart and Menu
			// buttons below.
			if(CheckE.gameEnd != true)
			{
				GUI.DrawTexture(new Rect(SW*movePause , SH*0, SW*0.45f , SH*1), gameOverFailedTexture);
			}else
			{
				GUI.DrawTexture(new Rect(SW*movePause , SH*0, SW*0.45f , SH*1), gameOverClearedTexture);
				// On a clear, LevelStatus records the cleared level by name. A Next button loads
				// the following scene for Level1 through Level4 only.
				if(Application.loadedLevelName == "Level1")
				{
					PlayerPrefs.SetInt("LevelStatus" , 1);
					PlayerPrefs.Save();
					if(GUI.Button(new Rect(Screen.width*(movePause + 0.1f)  , Screen.height*0.6f , Screen.width*0.25f , Screen.height*0.1f), "" , guiSkin.customStyles[10]))
					{
								Load();
							 Application.LoadLevel("Level2");
					}
				}else if(Application.loadedLevelName == "Level2")
				{
					PlayerPrefs.SetInt("LevelStatus" , 2);
					PlayerPrefs.Save();
					if(GUI.Button(new Rect(Screen.width*(movePause + 0.1f)  , Screen.height*0.6f , Screen.width*0.25f , Screen.height*0.1f), "" , guiSkin.customStyles[10]))
					{
								Load();
							 Application.LoadLevel("Level3");
					}
				}else if(Application.loadedLevelName == "Level3")
				{
					PlayerPrefs.SetInt("LevelStatus" , 3);
					PlayerPrefs.Save();
					if(GUI.Button(new Rect(Screen.width*(movePause + 0.1f)  , Screen.height*0.6f , Screen.width*0.25f , Screen.height*0.1f), "" , guiSkin.customStyles[10]))
					{
								Load();
							 Application.LoadLevel("Level4");
					}
				}else if(Application.loadedLevelName == "Level4")
				{
					PlayerPrefs.SetInt("LevelStatus" , 4);
					PlayerPrefs.Save();
					if(GUI.Button(new Rect(Screen.width*(movePause + 0.1f)  , Screen.height*0.6f , Screen.width*0.25f , Screen.height*0.1f), "" , guiSkin.customStyles[10]))
					{
								Load();
							 Application.LoadLevel("Level5");
					}
				}
				
				
			}
			
			// Restart restores time scale first and reloads the current build index.
			if(GUI.Button(new Rect(Screen.width*(movePause + 0.1f)  , Screen.height*0.3f , Screen.width*0.25f , Screen.height*0.1f), "" , guiSkin.customStyles[5]))
			{
						 Time.timeScale=1.0f;
						 Load();
					      Application.LoadLevel(Application.loadedLevel);
					      isPause = false;
						
			}
		
			// Menu loads build index 1.
			if(GUI.Button(new Rect(Screen.width*(movePause + 0.1f)  , Screen.height*0.45f , Screen.width*0.25f , Screen.height*0.1f), "" , guiSkin.customStyles[6]))
			{
				Time.timeScale=1.0f;
						 Load();
					      Application.LoadLevel(1);
					       
			}
		}
		if(help == false)
		{
			DrawHealthBar();
		}
		
		
	}
	
	public bool pause_Ad = false;
	
	void DrawPauseDialog()
	{
		
		// Called on every OnGUI pass while paused. It reasserts mute, frozen time and the radar
		// being off on each call.
		AudioListener.volume = 0 ;
		Time.timeScale = 0;
		isGamePaused = true;
		REnable.enabled = false;
		isHideCrossOver = false;
		isReadarShow = true;
		guiSkin.horizontalSliderThumb.fixedWidth = SW*33/1000;
	    guiSkin.horizontalSliderThumb.fixedHeight = SH*50/1000;
		// Slides the pause panel in from its off-screen start at a factor of 5.5 per fixed step.
		movePause = Mathf.Lerp(movePause,0,5.5f*Time.fixedDeltaTime);
		
		// Outside the store, money, rockets and health packs are written to prefs on every pass,
		// so Restart and Menu keep the current counts.
		if(!enterStore)
		{
			PlayerPrefs.SetInt("MoneyTotal", StatisticsAll.moneyAll);
			PlayerPrefs.SetInt("RocketAmount" , GEnable.Clip);
			PlayerPrefs.SetInt("HealthPacks" , CheckE.healthCounter);
			GUI.DrawTexture(new Rect(Screen.width*movePause , Screen.height*0, Screen.width*0.45f , Screen.height*1), gamePause);
			
			
				// Resume undoes the pause. movePause goes back to -0.5 so the panel slides in
				// again on the next pause.
				if(GUI.Button(new Rect(Screen.width*(movePause + 0.09f)  , Screen.height*0.3f , Screen.width*0.25f , Screen.height*0.1f), "" , guiSkin.customStyles[4]))
				{
					PlayerPrefs.SetString("PauseClicked" , "False");
					if(PlayerPrefs.GetString("SoundOn") =="True")
					{AudioListener.volume = 1 ;}
					else{AudioListener.volume = 0 ;}
					
					GameOverBool = false;
					REnable.enabled = true;
					isGamePaused = false;
					GameOverBool = false;
					CheckE.enabled = true;
					isPause = false;
					Time.timeScale = 1;
					fpsController.enabled = true;
					fpsInputController.enabled = true;
					gunHandle.enabled = true;
					isHideCrossOver = false;
					movePause = -0.5f;
					enterStore = false;
				}
					
				// Restart reloads the current build index with time running.
				if(GUI.Button(new Rect(Screen.width*(movePause + 0.09f)  , Screen.height*0.425f , Screen.width*0.25f , Screen.height*0.1f), "" , guiSkin.customStyles[5]))
			{
				Time.timeScale = 1;
				isGamePaused = false;
				CheckE.enabled = true;
				movePause = -0.5f;
				
						 Load();
						isPause = false;
						print("Restart");
						isHideCrossOver = false;
						Application.LoadLevel(Application.loadedLevel);
						PlayerPrefs.SetInt("RocketAmount" , GEnable.Clip);
		               PlayerPrefs.SetInt("HealthPacks" , CheckE.healthCounter);
			}
				
				// Menu saves stock and loads build index 1.
				if(GUI.Button(new Rect(SW*(movePause + 0.09f)  , SH*0.55f , SW*0.25f , SH*0.1f), "" , guiSkin.customStyles[6]))
			{
				 PlayerPrefs.SetInt("RocketAmount" , GEnable.Clip);
				 PlayerPrefs.SetInt("HealthPacks" , CheckE.healthCounter);
				movePause = -0.5f;
				isPause = false;
				Time.timeScale=1.0f;
				isRedarShowing = false;
				isGamePaused = false;
						Load();
					isHideCrossOver = false;
					      Application.LoadLevel(1);
					       
			}
			
		}
		
		// The best kill count is also saved while paused.
		if(score >= PlayerPrefs.GetInt("bestscore"))
		{
			bestScore = score;
			PlayerPrefs.SetInt("bestscore", bestScore);
					PlayerPrefs.Save();
		}
	}
	
	void DrawGamePlayGUI()
	{
		 
		
		if(GameOverBool == false)
		{
			// The pause button only sets flags. On the next pass OnGUI sees isPause, and
			// DrawPauseDialog freezes time and mutes sound.
			if(GUI.Button(new Rect(SW*0.0f, SH*0.01f , SW*0.08f , SH*0.1f), texPause , guiSkin.customStyles[0]))
			{
				 pause_Ad = true;
				GameOverBool=true;
				isPause = true;
				PlayerPrefs.SetString("PauseClicked" , "True");
				PlayerPrefs.SetInt("Pause" , 1);
		        fpsController.enabled = false;
		        fpsInputController.enabled = false;
		gunHandle.enabled = true;
		
				isHideCrossOver = true;
			}
		}
	}
	
void DrawHealthBar()
{
	if(isPause == true || PlayerPrefs.GetFloat("PHealth")<=0)return;
	
	// The fill width is proportional to PHealth out of 1000. Example: 750 gives SW*0.22725 and a
	// label of 75%.
	if(PlayerPrefs.GetFloat("PHealth")<=1000 && GameOverBool == false)
	{
	GUI.DrawTexture(new Rect(SW*0.1f , SH*0.03f , SW*0.305f , SH*0.034f), clockBG);
	GUI.DrawTexture(new Rect(SW*0.101f , SH*0.0315f , SW*(0.303f*PlayerPrefs.GetFloat("PHealth")/1000) , SH*0.0312f), clockFG);
	GUI.Label(new Rect(SW*0.41f , SH*0.025f , SW*0.1f , SH*0.1f), ""+Mathf.FloorToInt((PlayerPrefs.GetFloat("PHealth")/10))+"%" , guiSkin.customStyles[3]);
	}
}
	/// <summary>
	/// Invoked four seconds after a clear. Zeroing PHealth keeps the death checks true from then
	/// on.
	/// </summary>
	void GameEnd()
	{
		PlayerPrefs.SetFloat("PHealth",0);
	}
	
	
/// <summary>
/// Ends the session as a failure unless the level has already been cleared.
/// </summary>
void GameOverSho()
{
	if(!CheckE.gameEnd)
		{
			PlayerPrefs.SetFloat("PHealth",0);
		}
}

/// <summary>
/// Shows the large handheld activity indicator. Every Application.LoadLevel call in this class
/// comes right after it.
/// </summary>
void Load()
{
	Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
	Handheld.StartActivityIndicator();
}

private float moveRocket ;
private float moveHealth;
private float moveRDia ;
private float moveRGHButton ;
private float moveLR  ;
private float moveLG ;
private float moveLH ;
private float moveLM ;
private float movedetails;

	public Texture currentAmount;
	public Texture warning1;
	public Texture warning2;
	public Texture storeScreen;
	public Texture helicount;
	public Texture tankcount;
	public Texture jetcount;
	public Texture usehealth;
	public Texture buyhealth;
	public Texture buyrockets;
	 private bool enterStore;
	 private bool buyRocket;
	 private bool buyHealth;
	 private bool warr1;
	 private bool warr2;

	
	private bool ChangingWeapons;
	
	 public GameObject Ak47_Weapon;
	 public GameObject Bazoka_Weapon;

	 /// <summary>
	 /// Holds the selected weapon; the switch branches in Update handle values 0 to 3. Update wraps
	 /// it per build index, and the keys and HUD buttons move it.
	 /// </summary>
	 public static int Counter_Weapon;
	 /// <summary>
	 /// Start resets this, and Update compares it with the per-level kill thresholds.
	 /// </summary>
	 public static int Enemies_Counter;

	private int index;
	 public float Sensitivity; 
	private int guninfo;
	/// <summary>
	/// Horizontal offset of the sliding panels, as a fraction of screen width. At -0.5, the
	/// 0.45-wide panel sits fully off the left edge.
	/// </summary>
	private float movePause = 0.0f;
	/// <summary>
	/// Set by any weapon change and cleared once SwitchGun has been called for it.
	/// </summary>
	private bool onceGun = false;
	
	public int apachiCondition;
	public int jetCondition;
	/// <summary>
	/// True while paused or ended, which hides the HUD buttons and the health bar.
	/// </summary>
	private bool GameOverBool = false;
	 public AudioClip Button_Clicked;

/// <summary>
/// Re-armed on Escape unpause so the next Escape pause writes "Pause" again.
/// </summary>
private bool EscapeAddBool;
private bool onlyonce = true;


	
	
}
