/*
 * Draws the game's main menu and level-select screens with Unity's immediate-mode GUI, and stores
 * the sound and music toggles in PlayerPrefs. Awake reads the saved settings and Complete.isnext
 * to decide whether to open straight on level select. Start captures the screen size, then
 * InitializeData loads textures and lays out every rect as fractions of that size. Each OnGUI pass
 * draws a full-screen loading image or the help dialog if one is active; otherwise it draws the
 * menu or the level grid, depending on Play. Choosing an unlocked level sets GameManager statics,
 * shows an interstitial if this instance has not shown one yet, and loads that scene.
 */
using UnityEngine;
public class Gui : MonoBehaviour 
{


//			----------------Variables-----------------
	public Texture2D Draw;
	public Texture2D DrawTexture;
	public Texture2D lockk;
	public Texture2D DrawTexture1;
	public GUIStyle lock_layout;
	public GUIStyle lock_Button;
	
	public GUIStyle Quit_layout;
	public GUIStyle Quit_Yes;
	public Rect Quit_rect;
	public GUIStyle Quit_No;
	public Rect Quit_nrect;
	
	public GUIStyle Main_layout;
	public Rect Main_rect;
	public GUIStyle play_Button;
	public Rect play_rect;
	public GUIStyle Music_Button;
	public Rect Music_rect;
	public Rect Help_image_rect;
	public GUIStyle More_Button;
	public Rect More_rect;
	public GUIStyle Help_Button;
	public Rect Help_rect;
	public Rect Sound_rect;
	/// <summary>
	/// Despite the name, true means sound is enabled; it mirrors the "SOUND" preference being
	/// "true".
	/// </summary>
	public static bool Sound_off;
	
	
	//mute options and image for mute option
	public Texture2D sound;
	public Texture2D Sound_OFF;

	public GUIStyle musicOff;
	public GUIStyle soundOff;
	
	Rect playRect;
	Rect	moreRect;
	
	public Texture2D music;
	public Texture2D music_Off;
	/// <summary>
	/// As with Sound_off, true means music is enabled and playing; it mirrors the "MUSIC"
	/// preference.
	/// </summary>
	public bool Music_Off;
	public GUIStyle Back_Button;
	public Rect Back_rect;
	//mute options end
	
	public GUIStyle Level_layout;
	public Rect level_rect;
	public GUIStyle ist_Button;
	public Rect ist_rect;
	public GUIStyle scnd_Button;
	public Rect scnd_rect;
	public GUIStyle third_Button;
	public Rect third_rect;
	
	
	public GUIStyle fourth_Button;
	public Rect fourth_rect;
	public GUIStyle fifth_Button;
	public Rect fifth_rect;
	public GUIStyle Six_Button;
	public Rect Six_rect;
	
	public GUIStyle play;
	public bool Paused;
	public bool Main;
	public bool Play;
	public bool ist;
	public bool scnd;
	public bool third;
	public bool fourth;
	public bool fifth;
	
	GUIStyle largeFont;
	/// <summary>
	/// Set once in Start, so every rect is sized for the resolution at that moment. For example, at
	/// 1280x720, play_rect becomes (832, 151.128, 358.4, 360).
	/// </summary>
	public float  w;
	public float h;
	
	public bool load;
	public Rect load_rect;
	public  Texture2D Ld;
	/// <summary>
	/// Build index passed to Application.LoadLevel by the Back button on the level-select screen.
	/// </summary>
	public int i ;
	
	/// <summary>
	/// Level n is unlocked when currentLevel &gt; n-1. With the default of 1, only level 1 is
	/// playable; with 3, levels 1 to 3 are.
	/// </summary>
	public int currentLevel;
	private 
	void Awake()
	{
		AdsManager.Instance.HideBannner();
		// When isnext is set, this screen opens directly on level select instead of the main menu.
		if(Complete.isnext){
			Play=true;
		}
		else
		{
			Play=false;
		}
		currentLevel = PlayerPrefs.GetInt("Levels",1);
		PlayerPrefs.Save();
		// A missing key counts as "true", so music plays on first launch.
		if(PlayerPrefs.GetString("MUSIC", "true") == "true")
		{
			
			Music_Off = true;
			audio.Play();
		}
		else
		{
			Music_Off = false;
			audio.Pause();

		}
		if(PlayerPrefs.GetString("SOUND", "true") == "true")
		{
			Sound_off = true;

		}
		else
		{

			Sound_off = false;
		}




	}
	void Start () 
	{  
		

		w = Screen.width;
		h = Screen.height;
	
		PlayerPrefs.Save();
		Paused = false;
		// Must come after w and h are assigned, because every rect is derived from them.
		InitializeData();
		
	}
	 
	
	void Update () 
	{
		//Android BAck Button		
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			// Escape (the Android back key) quits the app from every screen here, including level
			// select and help.
			Application.Quit();
		}
		// Android Back Button end.
	}
	
	
	// ------------- Functions-------------

	void InitializeData()
	{
		// A missing resource yields null through the as-cast, leaving that style without a
		// background.
		Main_layout.normal.background = Resources.Load("main")as Texture2D;
		Level_layout.normal.background = Resources.Load("levels")as Texture2D;
		Ld = Resources.Load("loading") as  Texture2D;
		User_help = Resources.Load("Help_copy") as Texture2D;

		Help_image_rect = new Rect ( 0,0,w,h);
		
		
		
		play_Button.normal.background = Resources.Load("play")as Texture2D;
		play_rect = new Rect(0.65f*w,0.2099f*h,0.28f*w,0.5f*h);
		
		
		
		
		// Mute Options and images 
		music =  Resources.Load("music") as Texture2D; 
		music_Off =  Resources.Load("music_off") as Texture2D; 
		musicOff.normal.background =  Resources.Load("music_off") as Texture2D;
		// The music toggle and the Music_Button drawn later in OnGUI share this rect.
		Music_rect = new Rect(0.15f*w,0.9f*h,0.08f*w,0.021f*h);
	
		Help_Button.normal.background = Resources.Load("help")as Texture2D;
		Help_rect = new Rect(0.58f*w,0.9f*h,0.08f*w,0.021f*h);
		
		sound =  Resources.Load("sound_on") as Texture2D;
		Sound_OFF =  Resources.Load("sound_off") as Texture2D;
		soundOff.normal.background =  Resources.Load("sound_off") as Texture2D;
		Sound_rect = new Rect(0.78f*w,0.9f*h,0.09f*w,0.021f*h);

		Back_Button.normal.background = Resources.Load("back")as Texture2D;
		Back_rect = new Rect(0.045f*w,0.19f*h,0.1f*w,0.15f*h);

		//end of mute options.

		ist_Button.normal.background = Resources.Load("1")as Texture2D;
		ist_rect = new Rect(0.25f*w,0.39f*h,0.1f*w,0.15f*h);
		lockk = Resources.Load("lock")as Texture2D;


		scnd_Button.normal.background = Resources.Load("2")as Texture2D;
		scnd_rect = new Rect(0.45f*w,0.39f*h,0.1f*w,0.15f*h);
		
		
		third_Button.normal.background = Resources.Load("3")as Texture2D;
		third_rect = new Rect(0.65f*w,0.39f*h,0.1f*w,0.15f*h);
		
		
		fourth_Button.normal.background = Resources.Load("4")as Texture2D;
		fourth_rect = new Rect(0.25f*w,0.63f*h,0.1f*w,0.15f*h);
		
		
		
		
		
		fifth_Button.normal.background = Resources.Load("5")as Texture2D;
		fifth_rect = new Rect(0.45f*w,0.63f*h,0.1f*w,0.15f*h);
		
		Six_Button.normal.background = Resources.Load("6")as Texture2D;
		Six_rect = new Rect(0.65f*w,0.63f*h,0.1f*w,0.15f*h);
		
		
		
		
		
	
	}
	
	public GameObject AdmobInterst;
	public bool showAd;
	public bool showHelp;

	void OnGUI()
	{
		// Loading takes priority over help, and both return early, so neither menu is drawn
		// beneath them.
		if(load==true)
		{
			GUI.DrawTexture(new Rect(0,0,w,h),Ld );
			return;
		}
		else if(showHelp)
		{
			ShowHelpDialog();
			return;
		}
		else{
			GUI.DrawTexture(new Rect (0 , 0 , w , h) , DrawTexture);
		}

		if ( Play == false)
		{
			GameManager.LEVEL_CLEARED =false;

			//Null Sound Options/
			Sound_off  = GUI.Toggle(Sound_rect,Sound_off , string.Empty ,soundOff  );  
			if(Sound_off == true)
			{
				soundOff.normal.background = sound;
				PlayerPrefs.SetString("SOUND" , "true");
				PlayerPrefs.Save();
			}
			else
			{
				soundOff.normal.background = Sound_OFF;
				PlayerPrefs.SetString("SOUND", "false");
				PlayerPrefs.Save();
			}
			//Music Options/
			Music_Off  = GUI.Toggle(Music_rect,Music_Off , string.Empty ,musicOff  );  

			if(Music_Off == true)
			{
				musicOff.normal.background = music;
				PlayerPrefs.SetString("MUSIC" , "true");
				PlayerPrefs.Save();

				// The guard keeps the clip from restarting on each pass while music is on.
				if(!audio.isPlaying)
				{
					audio.Play();
				}

			}
			else
			{

				musicOff.normal.background = music_Off;
				PlayerPrefs.SetString("MUSIC", "false");
				PlayerPrefs.Save();
				audio.Pause();

			}
			


			
			if(GUI.Button(Help_rect , string.Empty , Help_Button))
			{
				print ("tauessssssssssssss");
				showHelp=true;
			} 

			if(GUI.Button(More_rect , string.Empty , More_Button))
			{
				
			} 
			
			
			if(GUI.Button(Music_rect , string.Empty , Music_Button))
			{
				
			} 
			
			if(GUI.Button(play_rect , string.Empty , play_Button))
			{
				// Freezes time while on level select. Every level button sets timeScale back to 1
				// before loading, but Back does not.
				Time.timeScale = 0;
				Play = true;
			} 
			
		}
		
		// This is a separate if, not an else, so pressing Play draws the level grid in the same
		// pass in which Play was set.
		if ( Play == true)
		{
			print("PALY");
			GameManager.LEVEL_CLEARED = false;

			GUI.DrawTexture(new Rect(0 , 0 , w , h) , Draw);
			if(GUI.Button(Back_rect , string.Empty , Back_Button))
			{
				Complete.isnext = false ;
				// Clearing isnext means that when this component awakes again, it starts on the
				// main menu rather than level select.
				Application.LoadLevel(i);
			} 
			if(GUI.Button(ist_rect  , string.Empty , ist_Button))
			{
				// Later passes draw only the loading image until the new scene replaces this one.
				load=true;
				// loadad is never reset here, so at most one interstitial is requested per
				// instance of this component.
				if(!loadad)
				{
					print("load");
					AdsManager.Instance.ShowInterstitial();
					loadad=true;
				}
				
				Time.timeScale= 1; 
				GameManager.LEVEL_CLEARED = false;
				// The kill target equals the level number, from 1 here up to 6 for Level 6.
				GameManager.ENEMIES_TO_BE_KILLED = 1 ;
				 
				Application.LoadLevel("Level 1");
			}
			
			
				// A locked level draws the lock texture in place of its button, so it cannot be
				// clicked.
				if(currentLevel > 1) 
				{
					if(GUI.Button(scnd_rect, string.Empty ,scnd_Button))
					{
						load=true;
						Time.timeScale = 1;
						GameManager.LEVEL_CLEARED = false;
						if(!loadad)
						{
							print("load");
							AdsManager.Instance.ShowInterstitial();
							loadad=true;
						}

						GameManager.ENEMIES_TO_BE_KILLED = 2 ;

						Application.LoadLevel("Level 2");
					}
				}
				else{
					GUI.DrawTexture(scnd_rect , lockk);
				}
			
			
			
				if(currentLevel > 2)
				{
					if(GUI.Button(third_rect, string.Empty ,third_Button))
					{
						load=true;
						Time.timeScale = 1;
						GameManager.LEVEL_CLEARED = false;

						if(!loadad)
						{
							print("load");
							AdsManager.Instance.ShowInterstitial();
							loadad=true;
						}
						GameManager.ENEMIES_TO_BE_KILLED = 3 ;

						Application.LoadLevel("Level 3");
					
				}
				}
				else
				{
					GUI.DrawTexture(third_rect , lockk);
				}
			
				if(currentLevel > 3)
				{
					if(GUI.Button(fourth_rect, string.Empty ,fourth_Button))
					{
						load=true;
						Time.timeScale = 1;
						GameManager.LEVEL_CLEARED = false;

						if(!loadad)
						{
							print("load");
							AdsManager.Instance.ShowInterstitial();
							loadad=true;
						}
						GameManager.ENEMIES_TO_BE_KILLED = 4 ;
						Application.LoadLevel("Level 4");
					
				}
				}
				else
				{
					GUI.DrawTexture(fourth_rect , lockk);
				}
			
				if(currentLevel > 4)
				{
					if(GUI.Button(fifth_rect, string.Empty ,fifth_Button))
					{
						
						load=true;
						Time.timeScale = 1;
						GameManager.LEVEL_CLEARED = false;
						if(!loadad)
						{
							print("load");
							AdsManager.Instance.ShowInterstitial();
							loadad=true;
						}
						GameManager.ENEMIES_TO_BE_KILLED = 5 ;
						Application.LoadLevel("Level 5");
				}
				}
				else
				{
					GUI.DrawTexture(fifth_rect , lockk);
				}
			
				if(currentLevel > 5)
				{
					if(GUI.Button(Six_rect, string.Empty ,Six_Button))
					{
						
						load=true;
						
						Time.timeScale= 1; 
						GameManager.LEVEL_CLEARED = false;

						if(!loadad)
						{
							print("load");
							AdsManager.Instance.ShowInterstitial();
							loadad=true;
						}
						GameManager.ENEMIES_TO_BE_KILLED = 6 ;
						Application.LoadLevel("Level 6");
					
				}
				}
				else
				{
					GUI.DrawTexture(Six_rect , lockk);
				}


		}
		
	}
	
	public Texture User_help;
	private bool loadad;
	
	
	void ShowHelpDialog()
	{
		// Covers the whole screen. The Back button reuses the level-select rect, so it appears in
		// the same spot.
		GUI.DrawTexture(Help_image_rect  , User_help);
		
		if(GUI.Button(Back_rect  , string.Empty , Back_Button))
		{
			showHelp = false;
		} 
	}
	
}
