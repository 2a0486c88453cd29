/*
 * Runs the main menu of a themed children's game. Awake places the corner buttons relative to the
 * camera viewport, caches the particle systems and hides the purchase buttons for anything already
 * unlocked in GeneralManager. Start replays the entry animations for the theme stored in
 * GeneralManager.Scene. On a normal entry it shows the game box; on a return from a mini-game it
 * reopens level selection for the game played before. Update handles Escape as a small state
 * machine and handles taps by raycasting on both press and release, acting only when both hit the
 * same object. Theme changes, purchases, ads and restore go through helper methods and, for store
 * actions, through string messages sent to the Android activity.
 */
using UnityEngine;
using System.Collections;

public class ButtonsScript : MonoBehaviour
{
    /// <summary>
    /// Index of the theme whose background is on screen (1 farm, 2 forest, 3 jungle, 4 sea, per the
    /// Start switch). Start copies it from GeneralManager.Scene and PromenaScene updates both
    /// together.
    /// </summary>
    private int TrenutnaScena;
    /// <summary>
    /// Puff effect played when Settings opens.
    /// </summary>
    private ParticleSystem Partikli;
    private ParticleSystem PartikliColor;
    private ParticleSystem PartikliMemory;
    private ParticleSystem PartikliPuzzle;
    /// <summary>
    /// Effect played each time the apps board or the settings panel closes.
    /// </summary>
    private ParticleSystem PartikliListovi;
    /// <summary>
    /// True while the apps board is raised. Monkey, MoreAppsLijana and AddsUp toggle it, and so
    /// does Escape in state 4, so every show must be matched by exactly one flip back.
    /// </summary>
    private bool MajmunShow;
    /// <summary>
    /// True while level selection is open. While it is set, taps on the three game buttons are
    /// ignored, so their open animation cannot replay over itself.
    /// </summary>
    private bool IzabranaIgra;
    /// <summary>
    /// Game picked from the box: 1 Colors, 2 Puzzle, 3 Memory. The numbering is not in on-screen
    /// order. It selects the back animation and the scene PokretanjeMiniGame loads.
    /// </summary>
    private int KliknutaIgra;
	/// <summary>
	/// Mirror of GeneralManager.Sound as 1/0, written to PlayerPrefs under "Sound" when toggled.
	/// </summary>
	private int Sound;
	/// <summary>
	/// Mirror of GeneralManager.Music as 1/0, written to PlayerPrefs under "Music" when toggled.
	/// </summary>
	private int Music;
	/// <summary>
	/// Theme whose buttons are still on screen. SklanjanjeDugmicaPrethodneTeme reads it to know
	/// what to hide, so it must be updated only after that call.
	/// </summary>
	private int PrethodnaTema;
	/// <summary>
	/// Level number (1 to 3) picked in level selection. It is public static, so it survives the
	/// scene load started by PokretanjeMiniGame.
	/// </summary>
	public static int GameType = 0;
	/// <summary>
	/// Escape state: 0 exit pop-up open, 1 idle, 2 settings open, 3 level selection open, 4 apps
	/// board open, 5 info board open. Each Escape branch closes the matching panel and moves to 1
	/// or to PrethodnoStanjeExit.
	/// </summary>
	private int TrenutnoStanjeExit = 1;
	/// <summary>
	/// State to return to when settings, the apps board or level selection closes. It holds only
	/// one level, so opening settings over the apps board overwrites the apps-board return state.
	/// </summary>
	private int PrethodnoStanjeExit = 1;
	/// <summary>
	/// Prefab spawned at the touch point on every press, whatever is hit.
	/// </summary>
	public Transform PartikliTouch;
	private Vector3 mousePos;
	private Vector3 worldPos;
	/// <summary>
	/// Current theme 1 to 4. It is static, so its value from the previous menu visit is still
	/// present when Start runs. It chooses background music, which store message the buy button
	/// sends, and whether the forest animals animate.
	/// </summary>
	public static int Theme;
	/// <summary>
	/// Set when the correct answer on the left quiz panel is tapped. InAppBuyOn1Levo sends a
	/// purchase only while it is true, and VracanjeDugmicaInApp clears it.
	/// </summary>
	public static bool InAppSingleTheme;
	/// <summary>
	/// Same role as InAppSingleTheme for the right quiz panel and the buy-all button.
	/// </summary>
	public static bool InAppAllTheme;
	private string strInApp = string.Empty;
	/// <summary>
	/// Set by OnApplicationPause when the app goes to the background. otvaranjeStranice reads it to
	/// tell whether its first link opened an external app.
	/// </summary>
	private bool leftApp;
	/// <summary>
	/// Page identifier appended to the app link in otvaranjeStranice.
	/// </summary>
	private string IDstranice = "YOUR_FACEBOOK_PAGE_ID";
	/// <summary>
	/// Deadline up to which otvaranjeStranice waits for a pause before falling back to the web
	/// link.
	/// </summary>
	private System.DateTime timeToShowNextElement;
    private GameObject RemoveAds;

	//LEVO
	private int LevoX;
	/// <summary>
	/// Random operands and answer choices for the left quiz panel, filled by PromenaBrojeva.
	/// </summary>
	private int LevoY;
	private int LevaPrvaVrednost;
	private int LevaDrugaVrednost;
	private int LevaTrecaVrednost;

	//DESNO
	private int DesnoX;
	/// <summary>
	/// Random operands and answer choices for the right quiz panel, filled by PromenaBrojeva.
	/// </summary>
	private int DesnoY;
	private int DesnaPrvaVrednost;
	private int DesnaDrugaVrednost;
	private int DesnaTrecaVrednost;

	//LEVO
	private GameObject xLevo;
	private GameObject yLevo;
	private GameObject LevaPrva;
	private GameObject LevaDruga;
	private GameObject LevaTreca;
	private GameObject LevaPrvaSenka;
	private GameObject LevaDrugaSenka;
	private GameObject LevaTrecaSenka;

	//DESNO
	private GameObject xDesno;
	private GameObject yDesno;
	private GameObject DesnaPrva;
	private GameObject DesnaDruga;
	private GameObject DesnaTreca;
	private GameObject DesnaPrvaSenka;
	private GameObject DesnaDrugaSenka;
	private GameObject DesnaTrecaSenka;

	/// <summary>
	/// Original shared material of the pressed button, saved on press and restored on release by
	/// AnimateButton. One field serves all buttons, so only one press can be in flight.
	/// </summary>
	private Material save;
	/// <summary>
	/// Local scale of the pressed button before the 1.2x enlargement, restored on release.
	/// </summary>
	private Vector3 scaleSave;

	/// <summary>
	/// Label written to GetText when a locked theme is selected, above the ButtonGet that opens the
	/// purchase board.
	/// </summary>
	private string GetThemeForest = "Get Forest Theme";
	private string GetThemeJungle = "Get Jungle Theme";
	private string GetThemeSea = "Get Sea Theme";
	/// <summary>
	/// Theme label shown on the purchase board, chosen by Theme when ButtonGet is tapped.
	/// </summary>
	private string ForestTheme = "Forest theme 4.99€";
	private string JungleTheme = "Jungle theme 4.99€";
	private string SeaTheme = "Sea theme 4.99€";
    /// <summary>
    /// Name of the object hit at press time. The release handler compares it with a second raycast
    /// and undoes the press animation for that same name.
    /// </summary>
    private string clickedOn = string.Empty;

    /// <summary>
    /// Runs before Start. The layout and unlock visibility must be settled here, before any entry
    /// animation plays.
    /// </summary>
    void Awake()
    {


        // RemoveAds is cached before any SetActive(false) below, because GameObject.Find only
        // returns active objects and the button is hidden from up to four branches.
        RemoveAds = GameObject.Find("RemoveAds");
        //Setam poziciju dugmeta na Settings, u odnosu na rezoluciju telefona
        GameObject.Find("Settings").GetComponent<Transform>().position = new Vector3(Camera.main.ViewportToWorldPoint(Vector3.one).x - 1f, Camera.main.ViewportToWorldPoint(Vector3.one).y - 1f, -0.2f);
        //Setam poziciju dugmeta na Info Back, u odnosu na rezoluciju telefona
        GameObject.Find("InfoIback").GetComponent<Transform>().position = new Vector3(Camera.main.ViewportToWorldPoint(Vector3.zero).x + 1f, Camera.main.ViewportToWorldPoint(Vector3.one).y - 1f, -0.2f);
        //Setam poziciju dugmeta na Remove Ads, u odnosu na rezoluciju telefona
        RemoveAds.GetComponent<Transform>().position = new Vector3(Camera.main.ViewportToWorldPoint(Vector3.one).x - 1f, Camera.main.ViewportToWorldPoint(Vector3.one).y - 2.2f, -0.2f);
        //Setam poziciju dugmeta na AddsUp
        GameObject.Find("AddsUp").GetComponent<Transform>().position = new Vector3(Camera.main.ViewportToWorldPoint(Vector3.zero).x + 0.5f, Camera.main.ViewportToWorldPoint(Vector3.one).y + 2.8f, GameObject.Find("AddsUp").GetComponent<Transform>().position.z);

        

        // Particle systems are looked up once here and replayed from Update without further
        // searches.
        Partikli    = GameObject.Find("Puff").GetComponent<ParticleSystem>();
        PartikliColor = GameObject.Find("PartikliColors").GetComponent<ParticleSystem>();
        PartikliMemory = GameObject.Find("PartikliMemory").GetComponent<ParticleSystem>();
        PartikliPuzzle = GameObject.Find("PartikliPuzzle").GetComponent<ParticleSystem>();
        PartikliListovi = GameObject.Find("PartikliListovi").GetComponent<ParticleSystem>();

  
		// Quiz numbers are generated up front so the purchase board already holds values when it
		// first appears.
		PromenaBrojeva ();
        // An unlocked theme drops its overlay and has its button tint reset to white. Any unlocked
        // purchase also hides RemoveAds.
        if (GeneralManager.ForestThemeOtkljucan == 1)
        {
            GameObject.Find("MasnicaForest").SetActive(false);
            GameObject.Find("Buttons_Forest").GetComponent<SpriteRenderer>().color = Color.white;
   
            RemoveAds.SetActive(false);
        }

        if (GeneralManager.JungleThemeOtkljucan == 1)
        {
            GameObject.Find("MasnicaJungle").SetActive(false);
            GameObject.Find("Buttons_Jungle").GetComponent<SpriteRenderer>().color = Color.white;
    
            RemoveAds.SetActive(false);
        }

        if (GeneralManager.SeaThemeOtkljucan == 1)
        {
            GameObject.Find("MasnicaSea").SetActive(false);
            GameObject.Find("Buttons_Sea").GetComponent<SpriteRenderer>().color = Color.white;
        
            RemoveAds.SetActive(false);
        }

        // The all-themes unlock repeats the three single-theme unlocks. If a single unlock has
        // already deactivated an overlay, Find no longer returns it.
        if (GeneralManager.AllThemeOtkljucan == 1)
        {
            GameObject.Find("MasnicaForest").SetActive(false);
            GameObject.Find("Buttons_Forest").GetComponent<SpriteRenderer>().color = Color.white;
    
            GameObject.Find("MasnicaJungle").SetActive(false);
            GameObject.Find("Buttons_Jungle").GetComponent<SpriteRenderer>().color = Color.white;
         
            GameObject.Find("MasnicaSea").SetActive(false);
            GameObject.Find("Buttons_Sea").GetComponent<SpriteRenderer>().color = Color.white;
       
            RemoveAds.SetActive(false);
        }

   
        // Removing ads alone hides only the RemoveAds button.
        if (GeneralManager.RemoveAdsOtkljucan == 1)
        {
            RemoveAds.SetActive(false);
        }
        //Uklanjanje dugmeta Restore u zavisnosti od toga da li smo kupili proizvode koji koriste InAPP plugin
        if (GeneralManager.InAppRestore == 1)
        {
         
            // Restore is hidden once GeneralManager records a restorable purchase.
            GameObject.Find("Restore").SetActive(false);
        }

    }

    //Animacija za dugme
    private void AnimateButton(GameObject btn, int Onoff)
    {
        
        // Press (Onoff 1) enlarges the button 1.2x and darkens it by 0.2 per channel, e.g. white
        // (1,1,1,1) becomes (0.8,0.8,0.8,1). Any other value undoes this. The darkening is applied
        // to a fresh material copy, so other objects sharing the original material keep their
        // color. The PlayerName object is never animated.
        if (btn.name != "PlayerName")
        {
            
            if (Onoff == 1)
            {
                // Scale and material are saved before being changed, because the release call
                // restores exactly these values.
                scaleSave = btn.transform.localScale;
                btn.transform.localScale = scaleSave * 1.2f;
                save = btn.GetComponent<Renderer>().sharedMaterial;

                Material new_material = new Material(btn.GetComponent<Renderer>().sharedMaterial);

                new_material.color = new Color(save.color.r - 0.2f, save.color.g - 0.2f, save.color.b - 0.2f, save.color.a);

                btn.GetComponent<Renderer>().sharedMaterial = new_material;
            }
            else
            {
                btn.transform.localScale = scaleSave;
                // The temporary copy made on press is destroyed before the original is put back,
                // so repeated taps do not accumulate materials.
                Destroy(btn.GetComponent<Renderer>().sharedMaterial);
                btn.GetComponent<Renderer>().sharedMaterial = save;
            }

        }
    }

    //Da li je pritisnut objekat
    string RaycastFunct(Vector3 v)
    {

      
       // The ray goes from the Main Camera through the screen point. ScreenPointToRay ignores z,
       // so only x and y matter. The hit collider's object name is returned, so every action in
       // Update relies on names being unique.
       Ray ray = GameObject.Find("Main Camera").GetComponent<Camera>().ScreenPointToRay(v + Vector3.forward * 10);
		RaycastHit hit;
		if (Physics.Raycast(ray, out hit, 500.0f))
		{    
            return hit.transform.name;
		}
		// An empty string means nothing was hit within 500 units. Both Update handlers treat it as
		// no button.
		return string.Empty;
    }
  

    //Start je prilikom prvog pokretanja igrice
    void Start()
    {
        Debug.Log("Scena je: " + GeneralManager.Scene);
		// The stored theme index chooses which background and theme button animate in. Any value
		// outside 1 to 4 leaves the switch without effect, but Theme is still copied below.
		TrenutnaScena = GeneralManager.Scene;

		switch (TrenutnaScena)
		{
		    //Farm - Main Menu
		    case 1:
                GameObject.Find("FarmBackground").GetComponent<Animation>().Play("BackgroundFarmShow");
                GameObject.Find("Buttons_Farm").GetComponent<Animation>().Play("ThemeButtonClick");

			    // MainMenu is false only after PokretanjeMiniGame, so that case is a return from a
			    // mini-game. Level selection is then reopened for the game stored in
			    // GeneralManager.IzabranaIgra.
			    if (GeneralManager.MainMenu == true)
			    {
				    GameObject.Find("BoxGames").GetComponent<Animation>().Play("BoxGameShow");
                    GameObject.Find("HolderThemeAnimations").GetComponent<Animation>().Play("ThemeButtonsShow");
			    }
			    else
			    {
                    // The idle animations of the three game buttons are stopped while level
                    // selection is open. AnimacijaIgara restarts them when the player backs out.
                    GameObject.Find("Game_Memory").GetComponent<Animation>().Stop();
                    GameObject.Find("Game_Puzzle").GetComponent<Animation>().Stop();
                    GameObject.Find("Game_Colors").GetComponent<Animation>().Stop();

                    GameObject.Find("InfoIback").GetComponent<Animation>().Play("ButtonInfoInBack");

                    // KliknutaIgra is restored from GeneralManager so the back animation and the
                    // next level start target the same game.
                    KliknutaIgra = GeneralManager.IzabranaIgra;
                    if (KliknutaIgra == 1)
                    {
                        GameObject.Find("BoxGames").GetComponent<Animation>().Play("ClickColor");
                    }
                    else if (KliknutaIgra == 2)
                    {
                        GameObject.Find("BoxGames").GetComponent<Animation>().Play("ClickPuzzle");
                    }
                    else if (KliknutaIgra == 3)
                    {
                        GameObject.Find("BoxGames").GetComponent<Animation>().Play("ClickMemory");
                    }


                    GameObject.Find("Logo").GetComponent<Animation>().Play("LogoOff");
                    GameObject.Find("HolderLevelClouds").GetComponent<Animation>().Play("LevelCloudsShow");
                    GameObject.Find("BoxSelectLevel").GetComponent<Animation>().Play("BoxSelectLevelShow");
                    GameObject.Find("HolderThemeAnimations").GetComponent<Animation>().Play("ThemeButtonsGo");

				    // Marks level selection as open so game-button taps are ignored.
				    // TrenutnoStanjeExit keeps its default here.
				    IzabranaIgra = true;
			    }

			    Theme = 1;

			    break;
		    //Forrest - Main Menu
		    case 2:
                GameObject.Find("ForrestBackground").GetComponent<Animation>().Play("BackgroundForrestShow");
                GameObject.Find("Buttons_Forest").GetComponent<Animation>().Play("ThemeButtonClick");


			    // A locked forest theme shows the Get button with the forest label instead of the
			    // game box.
			    if (GeneralManager.ForestThemeOtkljucan == 1)
			    {
				    if (GeneralManager.MainMenu == true)
				    {
					    GameObject.Find("BoxGames").GetComponent<Animation>().Play("BoxGameShow");
                        GameObject.Find("HolderThemeAnimations").GetComponent<Animation>().Play("ThemeButtonsShow");
				    }
				    else
				    {
					    // Theme still holds its static value from before, so the deer and bear
					    // leave only if the forest theme was active last time.
					    if (Theme == 2)
                            GameObject.Find("JelenIMedvedHolder").GetComponent<Animation>().Play("JelenIMedvedOdlazak");

					    GameObject.Find("Game_Memory").GetComponent<Animation>().Stop();
					    GameObject.Find("Game_Puzzle").GetComponent<Animation>().Stop();
					    GameObject.Find("Game_Colors").GetComponent<Animation>().Stop();
					    GameObject.Find("InfoIback").GetComponent<Animation>().Play("ButtonInfoInBack");

					    KliknutaIgra = GeneralManager.IzabranaIgra;
					    if (KliknutaIgra == 1)
					    {
						    GameObject.Find("BoxGames").GetComponent<Animation>().Play("ClickColor");
					    }
					    else if (KliknutaIgra == 2)
					    {
						    GameObject.Find("BoxGames").GetComponent<Animation>().Play("ClickPuzzle");
					    }
					    else if (KliknutaIgra == 3)
					    {
						    GameObject.Find("BoxGames").GetComponent<Animation>().Play("ClickMemory");
					    }

					    GameObject.Find("Logo").GetComponent<Animation>().Play("LogoOff");

					    GameObject.Find("HolderLevelClouds").GetComponent<Animation>().Play("LevelCloudsShow");
					    GameObject.Find("BoxSelectLevel").GetComponent<Animation>().Play("BoxSelectLevelShow");
                        GameObject.Find("HolderThemeAnimations").GetComponent<Animation>().Play("ThemeButtonsGo");

					    IzabranaIgra = true;
				    }
			    }
			    else
			    {
				    // Locked theme: the Get button offers the purchase instead of opening the game
				    // box.
				    GameObject.Find("GetText").GetComponent<TextMesh>().text = GetThemeForest;
				    GameObject.Find("ButtonGet").GetComponent<Animation>().Play("ButtonGetShow");
			    }

			    Theme = 2;

			    break;
		    //Jungle - Main Menu
		    case 3:
                GameObject.Find("JungleBackground").GetComponent<Animation>().Play("BackgroundJungleShow");
                GameObject.Find("Buttons_Jungle").GetComponent<Animation>().Play("ThemeButtonClick");

			    if (GeneralManager.JungleThemeOtkljucan == 1)
			    {
				    if (GeneralManager.MainMenu == true)
				    {
					    GameObject.Find("BoxGames").GetComponent<Animation>().Play("BoxGameShow");
                        GameObject.Find("HolderThemeAnimations").GetComponent<Animation>().Play("ThemeButtonsShow");
				    }
				    else
				    {
					    GameObject.Find("Game_Memory").GetComponent<Animation>().Stop();
					    GameObject.Find("Game_Puzzle").GetComponent<Animation>().Stop();
					    GameObject.Find("Game_Colors").GetComponent<Animation>().Stop();
					    GameObject.Find("InfoIback").GetComponent<Animation>().Play("ButtonInfoInBack");

					    KliknutaIgra = GeneralManager.IzabranaIgra;
					    if (KliknutaIgra == 1)
					    {
						    GameObject.Find("BoxGames").GetComponent<Animation>().Play("ClickColor");
					    }
					    else if (KliknutaIgra == 2)
					    {
						    GameObject.Find("BoxGames").GetComponent<Animation>().Play("ClickPuzzle");
					    }
					    else if (KliknutaIgra == 3)
					    {
						    GameObject.Find("BoxGames").GetComponent<Animation>().Play("ClickMemory");
					    }

					    GameObject.Find("Logo").GetComponent<Animation>().Play("LogoOff");
				 
					    GameObject.Find("HolderLevelClouds").GetComponent<Animation>().Play("LevelCloudsShow");
					    GameObject.Find("BoxSelectLevel").GetComponent<Animation>().Play("BoxSelectLevelShow");
                        GameObject.Find("HolderThemeAnimations").GetComponent<Animation>().Play("ThemeButtonsGo");

					    IzabranaIgra = true;
				    }
			    }
			    else
			    {
				    // Same locked-theme path as the forest branch, with the jungle label.
				    GameObject.Find("GetText").GetComponent<TextMesh>().text = GetThemeJungle;
				    GameObject.Find("ButtonGet").GetComponent<Animation>().Play("ButtonGetShow");
			    }

			    Theme = 3;

			    break;
		    //Sea - Main Menu
		    case 4:
                GameObject.Find("SeaBackground").GetComponent<Animation>().Play("BackgroundSeaShow");
                GameObject.Find("Buttons_Sea").GetComponent<Animation>().Play("ThemeButtonClick");

			    if (GeneralManager.SeaThemeOtkljucan == 1)
			    {
				    if (GeneralManager.MainMenu == true)
				    {
					    GameObject.Find("BoxGames").GetComponent<Animation>().Play("BoxGameShow");
                        GameObject.Find("HolderThemeAnimations").GetComponent<Animation>().Play("ThemeButtonsShow");

				    }
				    else
				    {
					    GameObject.Find("Game_Memory").GetComponent<Animation>().Stop();
					    GameObject.Find("Game_Puzzle").GetComponent<Animation>().Stop();
					    GameObject.Find("Game_Colors").GetComponent<Animation>().Stop();
					    GameObject.Find("InfoIback").GetComponent<Animation>().Play("ButtonInfoInBack");

					    KliknutaIgra = GeneralManager.IzabranaIgra;
					    if (KliknutaIgra == 1)
					    {
						    GameObject.Find("BoxGames").GetComponent<Animation>().Play("ClickColor");
					    }
					    else if (KliknutaIgra == 2)
					    {
						    GameObject.Find("BoxGames").GetComponent<Animation>().Play("ClickPuzzle");
					    }
					    else if (KliknutaIgra == 3)
					    {
						    GameObject.Find("BoxGames").GetComponent<Animation>().Play("ClickMemory");
					    }

					    GameObject.Find("Logo").GetComponent<Animation>().Play("LogoOff");
				    
					    GameObject.Find("HolderLevelClouds").GetComponent<Animation>().Play("LevelCloudsShow");
					    GameObject.Find("BoxSelectLevel").GetComponent<Animation>().Play("BoxSelectLevelShow");
                        GameObject.Find("HolderThemeAnimations").GetComponent<Animation>().Play("ThemeButtonsGo");

					    IzabranaIgra = true;
				    }
			    }
			    else
			    {
				    // Same locked-theme path as the forest branch, with the sea label.
				    GameObject.Find("GetText").GetComponent<TextMesh>().text = GetThemeSea;
				    GameObject.Find("ButtonGet").GetComponent<Animation>().Play("ButtonGetShow");
			    }
			    Theme = 4;

			    break;
		}
		// Reset after setup so the next menu entry is treated as normal unless a mini-game clears
		// it again.
		GeneralManager.MainMenu = true;
		// Records the theme whose buttons are now visible, so the first theme switch hides the
		// right ones.
		PrethodnaTema = Theme;
   

		//Ucitavanje Sound i Music za UI
		Debug.Log("Sound: " + GeneralManager.Sound);
		Debug.Log("Music: " + GeneralManager.Music);
		// The toggle icons take their sprites from reference objects in the scene rather than from
		// assets held by this script.
		if (GeneralManager.Sound) {
			GameObject.Find ("Sound").GetComponent<SpriteRenderer> ().sprite = GameObject.Find ("SoundReferenca").GetComponent<SpriteRenderer> ().sprite;
		} else {
			GameObject.Find ("Sound").GetComponent<SpriteRenderer> ().sprite = GameObject.Find ("Sound_OffReferenca").GetComponent<SpriteRenderer> ().sprite;
		}
		// Music for the current theme starts only when music is enabled. Otherwise only the off
		// icon is shown.
		if (GeneralManager.Music) {
			GameObject.Find ("Music").GetComponent<SpriteRenderer> ().sprite = GameObject.Find ("MusicReferenca").GetComponent<SpriteRenderer> ().sprite;
			//Music
			GeneralManager.BackgroundMusicPlay(Theme);
		} else {
			GameObject.Find ("Music").GetComponent<SpriteRenderer> ().sprite = GameObject.Find ("Music_OffReferenca").GetComponent<SpriteRenderer> ().sprite;
		}
    }


    /// <summary>
    /// Runs every frame. Escape is handled first, then a press starts a tap and a release completes
    /// it. State changes made on release persist in the fields shared with Start and the helper
    /// methods.
    /// </summary>
    void Update()
    {
       
        
        //EDITOR/UNITY i ANDROID ESCAPE
        if (Input.GetKeyUp(KeyCode.Escape))
        {
         
            // Each Escape press clicks, whatever state it acts on.
            if (GeneralManager.Sound)
                GeneralManager.Play_Klik();

            //Iskljuci, prikazi exit pop-up
            if (TrenutnoStanjeExit == 0)
            {
                
                // State 0 means the exit pop-up is open, so Escape closes it and returns to idle.
                GameObject.Find("PopUpBackground").GetComponent<Animation>().Play("PopUpHide");
                TrenutnoStanjeExit = 1;
            }
            //Ukljuci exit, prikazi pop-up
            else if (TrenutnoStanjeExit == 1)
            {
                
                // From idle, Escape opens the exit pop-up. A second Escape then closes it through
                // the state-0 branch.
                GameObject.Find("PopUpBackground").GetComponent<Animation>().Play("PopUpShow");
                TrenutnoStanjeExit = 0;
            }
            //zatvori settings
            else if (TrenutnoStanjeExit == 2)
            {
                //iskljuci animaciju settings-a
                GameObject.Find("SettingsBox").GetComponent<Animation>().Play("SettingsBoxHide");
                // Closes settings with the same animations as SettingsDark and SettingsExit, then
                // returns to the state saved when settings opened.
                GameObject.Find("SettingsDark").GetComponent<Animation>().Play("SettingsDarkHide");
                GameObject.Find("HolderMonkeyApps").GetComponent<Animation>().Play("AppsBoardGoReverse");
                GameObject.Find("JasarAppHolder").GetComponent<Animation>().Play("JasarAppHide");

                PartikliListovi.Play();
                TrenutnoStanjeExit = PrethodnoStanjeExit;
            }
            //iskljuci InfoBox
            else if (TrenutnoStanjeExit == 3)
            {

                // Backs out of level selection with the same steps as BackSelect, but always
                // returns to idle rather than to PrethodnoStanjeExit.
                if (Theme == 2)
                    GameObject.Find("JelenIMedvedHolder").GetComponent<Animation>().Play("JelenIMedvedDolazak");

                IzabranaIgra = false;

                if (GeneralManager.Sound)
                    GeneralManager.Play_Klik();

                // Reverses the level-selection UI: hides the clouds and level box and brings back
                // the theme buttons and logo.
                GameObject.Find("InfoIback").GetComponent<Animation>().Play("ButtonBackInInfo");

                GameObject.Find("HolderLevelClouds").GetComponent<Animation>().Play("LevelCloudsHide");
                GameObject.Find("BoxSelectLevel").GetComponent<Animation>().Play("BoxSelectLevelHide");
                GameObject.Find("HolderThemeAnimations").GetComponent<Animation>().Play("ThemeButtonsShow");

                GameObject.Find("Logo").GetComponent<Animation>().Play("LogoOn");

                Debug.Log(KliknutaIgra);
                // The reverse animation matches the game that was opened. Any value other than 1
                // or 3 plays the puzzle one.
                if (KliknutaIgra == 1)
                {
                    GameObject.Find("BoxGames").GetComponent<Animation>().Play("ClickColorBack");
                }
                else if (KliknutaIgra == 3)
                {
                    GameObject.Find("BoxGames").GetComponent<Animation>().Play("ClickMemoryBack");
                }
                else
                {
                    GameObject.Find("BoxGames").GetComponent<Animation>().Play("ClickPuzzleBack");
                }
                // The game buttons' idle animations restart 1.5 s later, after the box's reverse
                // animation has had time to play.
                Invoke("AnimacijaIgara", 1.5f);
                IzabranaIgra = false;
                TrenutnoStanjeExit = 1;

                // Unless ads were removed, the Android activity is asked to show an ad through its
                // PorukaOdUnity method with the message "ShowAd".
                if (GeneralManager.RemoveAdsOtkljucan == 0)
                {
                    using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
                    {
                        using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
                        {
                            jo.Call("PorukaOdUnity", "ShowAd");
                        }
                    }
                }

            }
            //Majmun
            else if (TrenutnoStanjeExit == 4)
            {
                //Dole
                GameObject.Find("HolderMonkeyApps").GetComponent<Animation>().Play("AppsBoardHide");
                // The flag is flipped back so the next Monkey or AddsUp tap shows the board again.
                MajmunShow = !MajmunShow;

                PartikliListovi.Play();
                TrenutnoStanjeExit = PrethodnoStanjeExit;
            }
            else if (TrenutnoStanjeExit == 5)
            {
                // Closes the info board from state 5. This path also requests an ad when ads are
                // not removed, which InfoNo does not.
                GameObject.Find("InfoBoard").GetComponent<Animation>().Play("InAppHide");

                if (GeneralManager.RemoveAdsOtkljucan == 0)
                {
                    using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
                    {
                        using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
                        {
                            jo.Call("PorukaOdUnity", "ShowAd");
                        }
                    }
                }
                TrenutnoStanjeExit = 1;

            }
        }

        // On press a touch effect is spawned, the touched object is recorded, and most buttons get
        // the pressed look.
        if (Input.GetMouseButtonDown(0))
        {
            mousePos = Input.mousePosition;
            // ScreenToWorldPoint uses z as distance from the camera, so the effect appears 1.5
            // units in front of it.
            mousePos.z = 1.5f;
            // The camera used here is taken from this GameObject, while RaycastFunct uses the one
            // named Main Camera.
            worldPos = GetComponent<Camera>().ScreenToWorldPoint(mousePos);

            Instantiate(PartikliTouch, worldPos, Quaternion.identity);
			// The raw screen position is passed, not the z-adjusted one, since the raycast ignores
			// z.
			clickedOn = RaycastFunct(Input.mousePosition);
           
			// Objects in this list respond to taps without the enlarge-and-darken effect. The
			// release condition below must list the same names, or a press would save a material
			// that no release restores.
			if (clickedOn != string.Empty && clickedOn != "CanvasPrivacyPolicy" && clickedOn != "Nebo Plavo"  && clickedOn != "Monkey" && clickedOn != "MoreAppsLijana" && clickedOn != "SettingsDark" && clickedOn != "BackSelect" && clickedOn != "Info" && clickedOn != "SettingsBox" && clickedOn != "MonkeyDark"
				&& clickedOn != "Game_Memory" && clickedOn != "Game_Colors" && clickedOn != "Game_Puzzle" && clickedOn != "ZirafaHolder" && clickedOn != "ZmijaHolder" && clickedOn != "SlonTeloHolder" && clickedOn != "KonjHolder" && clickedOn != "OvcaHolder" && clickedOn != "PasHolderMain" && clickedOn != "PrasenceHolder" && clickedOn != "JelenHolder" && clickedOn != "MedvedHolder" 
				&& clickedOn != "VukHolderMain" && clickedOn != "DelfinHolder" && clickedOn != "AppsFrame" && clickedOn != "JasarApp" && clickedOn != "InAppDark" &&clickedOn != "RemoveAds" && clickedOn != "Restore")
			{
				AnimateButton(GameObject.Find(clickedOn), 1);
			}
        }
        
        if (Input.GetMouseButtonUp(0))
        {
	
			// Undoes the press effect whatever is under the finger now, because the saved scale
			// and material belong to the object pressed.
			if (clickedOn != string.Empty && clickedOn != "CanvasPrivacyPolicy" && clickedOn != "Nebo Plavo"  && clickedOn != "Monkey" && clickedOn != "MoreAppsLijana" && clickedOn != "SettingsDark" && clickedOn != "BackSelect" && clickedOn != "Info" && clickedOn != "SettingsBox" && clickedOn != "MonkeyDark"
				&& clickedOn != "Game_Memory" && clickedOn != "Game_Colors" && clickedOn != "Game_Puzzle" && clickedOn != "ZirafaHolder" && clickedOn != "ZmijaHolder" && clickedOn != "SlonTeloHolder" && clickedOn != "KonjHolder" && clickedOn != "OvcaHolder" && clickedOn != "PasHolderMain" && clickedOn != "PrasenceHolder" && clickedOn != "JelenHolder" && clickedOn != "MedvedHolder" 
				&& clickedOn != "VukHolderMain" && clickedOn != "DelfinHolder" && clickedOn != "AppsFrame" && clickedOn != "JasarApp"  && clickedOn != "InAppDark" && clickedOn != "RemoveAds" && clickedOn != "Restore"){
			   AnimateButton(GameObject.Find(clickedOn), 2);
			}

            // Actions fire only when the release hits the same object as the press, so dragging
            // off a button cancels it.
            string clickedOn2= RaycastFunct(Input.mousePosition);
            if (clickedOn2 == clickedOn)
            {

				//SETTINGS
                if (clickedOn2 == "Settings")
                {
                    Debug.Log("Settings!");

					// The current state is saved first so closing settings returns to it, e.g.
					// level selection (3) rather than idle.
					PrethodnoStanjeExit = TrenutnoStanjeExit;

					TrenutnoStanjeExit = 2;
                    GameObject.Find("HolderMonkeyApps").GetComponent<Animation>().Play("AppsBoardGo");

                    Partikli.Play();

                    if (GeneralManager.Sound)
                        GeneralManager.Play_Klik();

                    GameObject.Find("SettingsBox").GetComponent<Animation>().Play("SettingsBoxShow");
                    GameObject.Find("SettingsDark").GetComponent<Animation>().Play("SettingsDarkShow");

                    // The extra app panel appears 0.5 s after settings starts opening, through
                    // PustiJasara.
                    Invoke("PustiJasara", 0.5f);
                   
                }


                //INFO BOARD
                if (clickedOn2 == "Info")
                {
                    Debug.Log("Info!");

                    if (GeneralManager.Sound)
                        GeneralManager.Play_Klik();

                    GameObject.Find("Info").GetComponent<Animation>().Play("ButtonClick");
                    GameObject.Find("InfoBoard").GetComponent<Animation>().Play("InAppShow");
                    
                    // Opening the info board sets the Escape state directly, without saving the
                    // previous one.
                    TrenutnoStanjeExit = 5;
                    
                }

                //INFO BOARD  "InfoNo"  "InfoYes"
                if (clickedOn2 == "InfoNo")
                {
                    Debug.Log("InfoNo!");

                    if (GeneralManager.Sound)
                        GeneralManager.Play_Klik();

                    GameObject.Find("InfoBoard").GetComponent<Animation>().Play("InAppHide");

                    TrenutnoStanjeExit = 1;
                }

                // Sends "RemoveAds" to the Android activity. The button stays visible here; Awake
                // hides it on a later load if RemoveAdsOtkljucan is set.
                if (clickedOn2 == "RemoveAds")
                {
                    Debug.Log("RemoveAds!");

                    if (GeneralManager.Sound)
                        GeneralManager.Play_Klik();
        
                    GameObject.Find("RemoveAds").GetComponent<Animation>().Play("ButtonClick");

                    using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
                    {
                        using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
                        {
                            jo.Call("PorukaOdUnity", "RemoveAds");
                        }
                    }
                }

                // Sends "Restore" to the Android activity.
                if (clickedOn2 == "Restore")
                {
                    Debug.Log("Restore!");

                    if (GeneralManager.Sound)
                        GeneralManager.Play_Klik();

                    GameObject.Find("Restore").GetComponent<Animation>().Play("ButtonClick");

                    using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
                    {
                        using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
                        {
                            jo.Call("PorukaOdUnity", "Restore");
                        }
                    }
                }

                //MAIN MENU SEKCIJA

                if (clickedOn2 == "Buttons_Farm")
                {
                    // Tapping the current theme's button only replays its click animation; the
                    // rest runs only on a real change.
                    GameObject.Find("Buttons_Farm").GetComponent<Animation>().Play("ThemeButtonClick");

                    Debug.Log("Buttons_Farm!");
                    if (TrenutnaScena != 1)
                    {
                        // Order matters. PromenaScene reads the old TrenutnaScena to hide the old
                        // background, and SklanjanjeDugmicaPrethodneTeme reads PrethodnaTema, so
                        // both run before Theme and PrethodnaTema take the new value.
                        PromenaScene(clickedOn2);
                        SklanjanjeDugmicaPrethodneTeme(PrethodnaTema);
                        GameObject.Find("BoxGames").GetComponent<Animation>().Play("BoxGameShow");
                        if (GeneralManager.Sound)
                            StartCoroutine(GeneralManager.Play_Farm());
                        Theme = 1;
                        PrethodnaTema = Theme;
                        if (GeneralManager.Music)
                            GeneralManager.BackgroundMusicPlay(Theme);
                    }
                }

                if (clickedOn2 == "Buttons_Forest")
                {
                    GameObject.Find("Buttons_Forest").GetComponent<Animation>().Play("ThemeButtonClick");

                    Debug.Log("Buttons_Forest!");
                    // Locked forest: the label and Get button appear instead of the game box.
                    // Theme still becomes 2 so its music plays and ButtonGet knows which theme to
                    // offer.
                    if (GeneralManager.ForestThemeOtkljucan == 0)
                    {
                        if (TrenutnaScena != 2)
                        {
                            GameObject.Find("GetText").GetComponent<TextMesh>().text = GetThemeForest;
                            PromenaScene(clickedOn2);
                            SklanjanjeDugmicaPrethodneTeme(PrethodnaTema);
                            GameObject.Find("ButtonGet").GetComponent<Animation>().Play("ButtonGetShow");
                            if (GeneralManager.Sound)
                                StartCoroutine(GeneralManager.Play_Forest());
                            Theme = 2;
                            PrethodnaTema = Theme;
                            if (GeneralManager.Music)
                                GeneralManager.BackgroundMusicPlay(Theme);
                        }
                    }
                    else if (GeneralManager.ForestThemeOtkljucan == 1 && TrenutnaScena != 2)
                    {
                        PromenaScene(clickedOn2);
                        SklanjanjeDugmicaPrethodneTeme(PrethodnaTema);
                        GameObject.Find("BoxGames").GetComponent<Animation>().Play("BoxGameShow");
                        if (GeneralManager.Sound)
                            StartCoroutine(GeneralManager.Play_Forest());
                        Theme = 2;
                        PrethodnaTema = Theme;
                        if (GeneralManager.Music)
                            GeneralManager.BackgroundMusicPlay(Theme);
                    }
                   
                }

                if (clickedOn2 == "Buttons_Sea")
                {
                    GameObject.Find("Buttons_Sea").GetComponent<Animation>().Play("ThemeButtonClick");

                    Debug.Log("Buttons_Sea!");
                    // Sea follows the forest pattern with theme index 4 and the sea label.
                    if (GeneralManager.SeaThemeOtkljucan == 0)
                    {
                        if (TrenutnaScena != 4)
                        {
                            GameObject.Find("GetText").GetComponent<TextMesh>().text = GetThemeSea;
                            PromenaScene(clickedOn2);
                            SklanjanjeDugmicaPrethodneTeme(PrethodnaTema);
                            GameObject.Find("ButtonGet").GetComponent<Animation>().Play("ButtonGetShow");
                            if (GeneralManager.Sound)
                                StartCoroutine(GeneralManager.Play_Sea());
                            Theme = 4;
                            PrethodnaTema = Theme;
                            if (GeneralManager.Music)
                                GeneralManager.BackgroundMusicPlay(Theme);
                        }
                    }
                    else if (GeneralManager.SeaThemeOtkljucan == 1 && TrenutnaScena != 4)
                    {
                        PromenaScene(clickedOn2);
                        SklanjanjeDugmicaPrethodneTeme(PrethodnaTema);
                        GameObject.Find("BoxGames").GetComponent<Animation>().Play("BoxGameShow");
                        if (GeneralManager.Sound)
                            StartCoroutine(GeneralManager.Play_Sea());
                        Theme = 4;
                        PrethodnaTema = Theme;
                        if (GeneralManager.Music)
                            GeneralManager.BackgroundMusicPlay(Theme);
                    }
                   
                }

                if (clickedOn2 == "Buttons_Jungle")
                {
                    GameObject.Find("Buttons_Jungle").GetComponent<Animation>().Play("ThemeButtonClick");

                    Debug.Log("Buttons_Jungle!");

                    // Jungle follows the forest pattern with theme index 3 and the jungle label.
                    if (GeneralManager.JungleThemeOtkljucan == 0)
                    {
                        
                        if (TrenutnaScena != 3)
                        {
                            GameObject.Find("GetText").GetComponent<TextMesh>().text = GetThemeJungle;
                            PromenaScene(clickedOn2);
                            SklanjanjeDugmicaPrethodneTeme(PrethodnaTema);
                            GameObject.Find("ButtonGet").GetComponent<Animation>().Play("ButtonGetShow");
                            if (GeneralManager.Sound)
                                StartCoroutine(GeneralManager.Play_Jungle());
                            Theme = 3;
                            PrethodnaTema = Theme;
                            if (GeneralManager.Music)
                                GeneralManager.BackgroundMusicPlay(Theme);
                        }
                    }
                    else if (GeneralManager.JungleThemeOtkljucan == 1 && TrenutnaScena != 3)
                    {
                        PromenaScene(clickedOn2);
                        SklanjanjeDugmicaPrethodneTeme(PrethodnaTema);
                        GameObject.Find("BoxGames").GetComponent<Animation>().Play("BoxGameShow");
                        if (GeneralManager.Sound)
                            StartCoroutine(GeneralManager.Play_Jungle());
                        Theme = 3;
                        PrethodnaTema = Theme;
                        if (GeneralManager.Music)
                            GeneralManager.BackgroundMusicPlay(Theme);
                    }
                    
                }

                //CURRENT MENU

                //COLORS
                if (clickedOn2 == "Game_Colors")
                {
               
                    Debug.Log("Game_Colors!");
                    // Opens level selection for Colors (KliknutaIgra 1) unless it is already open.
                    if (IzabranaIgra == false)
                    {
                        if (Theme == 2)
                            GameObject.Find("JelenIMedvedHolder").GetComponent<Animation>().Play("JelenIMedvedOdlazak");

                        // All three idle animations are stopped so the box animation is not fought
                        // by them. AnimacijaIgara restarts them on the way back.
                        GameObject.Find("Game_Memory").GetComponent<Animation>().Stop();
                        GameObject.Find("Game_Puzzle").GetComponent<Animation>().Stop();
                        GameObject.Find("Game_Colors").GetComponent<Animation>().Stop();
                        GameObject.Find("InfoIback").GetComponent<Animation>().Play("ButtonInfoInBack");

                        PartikliColor.Play();
                        KliknutaIgra = 1;
                        GameObject.Find("BoxGames").GetComponent<Animation>().Play("ClickColor");

                        GameObject.Find("Logo").GetComponent<Animation>().Play("LogoOff");

                        GameObject.Find("HolderLevelClouds").GetComponent<Animation>().Play("LevelCloudsShow");
                        GameObject.Find("BoxSelectLevel").GetComponent<Animation>().Play("BoxSelectLevelShow");
                        GameObject.Find("HolderThemeAnimations").GetComponent<Animation>().Play("ThemeButtonsGo");

                     

                        IzabranaIgra = true;

                        if (GeneralManager.Sound)
                        {
                            GeneralManager.GuessTheColorPlay();
                        }
                        // Saves the state to return to on back, then marks level selection open
                        // (3) for Escape.
                        PrethodnoStanjeExit = TrenutnoStanjeExit;
                        TrenutnoStanjeExit = 3;
                    }
                }
                
                //MEMORY
                if (clickedOn2 == "Game_Memory")
                {
                    Debug.Log("Game_Memory!");
                    // Same as the Colors branch for Memory, recorded as game 3.
                    if (IzabranaIgra == false)
                    {
                        if (Theme == 2)
                            GameObject.Find("JelenIMedvedHolder").GetComponent<Animation>().Play("JelenIMedvedOdlazak");

                        GameObject.Find("Game_Memory").GetComponent<Animation>().Stop();
                        GameObject.Find("Game_Puzzle").GetComponent<Animation>().Stop();
                        GameObject.Find("Game_Colors").GetComponent<Animation>().Stop();
                        GameObject.Find("InfoIback").GetComponent<Animation>().Play("ButtonInfoInBack");

                        PartikliMemory.Play();
                        KliknutaIgra = 3;
                        GameObject.Find("BoxGames").GetComponent<Animation>().Play("ClickMemory");
                        GameObject.Find("Logo").GetComponent<Animation>().Play("LogoOff");

                        GameObject.Find("HolderLevelClouds").GetComponent<Animation>().Play("LevelCloudsShow");
                        GameObject.Find("BoxSelectLevel").GetComponent<Animation>().Play("BoxSelectLevelShow");
                        GameObject.Find("HolderThemeAnimations").GetComponent<Animation>().Play("ThemeButtonsGo");
   

                        IzabranaIgra = true;

                        if (GeneralManager.Sound)
                        {
                            GeneralManager.MatchThePairsPlay();
                        }
                        PrethodnoStanjeExit = TrenutnoStanjeExit;
                        TrenutnoStanjeExit = 3;
                    }
                }
                
                //PUZZLE
                if (clickedOn2 == "Game_Puzzle")
                {
                    Debug.Log("Game_Puzzle!");
                    // Same as the Colors branch for Puzzle, recorded as game 2.
                    if (IzabranaIgra == false)
                    {
                        if (Theme == 2)
                            GameObject.Find("JelenIMedvedHolder").GetComponent<Animation>().Play("JelenIMedvedOdlazak");
           
                        GameObject.Find("Game_Memory").GetComponent<Animation>().Stop();
                        GameObject.Find("Game_Puzzle").GetComponent<Animation>().Stop();
                        GameObject.Find("Game_Colors").GetComponent<Animation>().Stop();
                        GameObject.Find("InfoIback").GetComponent<Animation>().Play("ButtonInfoInBack");

                        PartikliPuzzle.Play();
                        KliknutaIgra = 2;
                        GameObject.Find("BoxGames").GetComponent<Animation>().Play("ClickPuzzle");
                        GameObject.Find("Logo").GetComponent<Animation>().Play("LogoOff");

                        GameObject.Find("HolderLevelClouds").GetComponent<Animation>().Play("LevelCloudsShow");
                        GameObject.Find("BoxSelectLevel").GetComponent<Animation>().Play("BoxSelectLevelShow");
                        GameObject.Find("HolderThemeAnimations").GetComponent<Animation>().Play("ThemeButtonsGo");
        

                        IzabranaIgra = true;

                        if (GeneralManager.Sound)
                        {
                            GeneralManager.PutInTheRightSpotPlay();
                        }

                        PrethodnoStanjeExit = TrenutnoStanjeExit;
                        TrenutnoStanjeExit = 3;
                    }
                }

                //MONKEY
                if (clickedOn2 == "Monkey" )
                {
                    Debug.Log("Monkey!");

                    // Monkey toggles the apps board. Hiding restores the saved Escape state;
                    // showing saves it and enters state 4.
                    if (MajmunShow )
                    {
                        GameObject.Find("HolderMonkeyApps").GetComponent<Animation>().Play("AppsBoardHide");
                        PartikliListovi.Play();
                        MajmunShow = !MajmunShow;

                        TrenutnoStanjeExit = PrethodnoStanjeExit;

                        if (GeneralManager.Sound)
                            GeneralManager.Play_Klik();
                    }
                    else
                    {
                        GameObject.Find("HolderMonkeyApps").GetComponent<Animation>().Play("AppsBoardShow");
                        MajmunShow = !MajmunShow;

                    
						PrethodnoStanjeExit = TrenutnoStanjeExit;

						TrenutnoStanjeExit = 4;
                        if (GeneralManager.Sound)
                            GeneralManager.Play_Klik();
                    }

                }

                if (clickedOn2 == "MoreAppsLijana")
                {
                    Debug.Log("MoreAppsLijana!");

                    if (GeneralManager.Sound)
                        GeneralManager.Play_Klik();

                    // Same toggle as Monkey, except the click plays before the board moves.
                    if (MajmunShow == true)
                    {
                        GameObject.Find("HolderMonkeyApps").GetComponent<Animation>().Play("AppsBoardHide");
                        PartikliListovi.Play();
                        MajmunShow = !MajmunShow;

                        TrenutnoStanjeExit =PrethodnoStanjeExit;
                    }
                    else
                    {
                        GameObject.Find("HolderMonkeyApps").GetComponent<Animation>().Play("AppsBoardShow");
                        MajmunShow = !MajmunShow;

						PrethodnoStanjeExit = TrenutnoStanjeExit;
						TrenutnoStanjeExit = 4;
                    }
                }

                //SETTINGS OPCIJE
                if (clickedOn2 == "SettingsBox")
                {
                    // Tapping the settings panel itself does nothing; it is listed so taps on it
                    // do not fall through to the dark backdrop.
                    Debug.Log("SettingsBox");
                }

                if (clickedOn2 == "SettingsDark")
                {
                    // Tapping the dark backdrop closes settings, with the same steps as
                    // SettingsExit and Escape in state 2.
                    Debug.Log("SettingsDark");

                    if (GeneralManager.Sound)
                        GeneralManager.Play_Klik();

                    GameObject.Find("SettingsBox").GetComponent<Animation>().Play("SettingsBoxHide");
                    GameObject.Find("SettingsDark").GetComponent<Animation>().Play("SettingsDarkHide");

                    GameObject.Find("HolderMonkeyApps").GetComponent<Animation>().Play("AppsBoardGoReverse");
                    GameObject.Find("JasarAppHolder").GetComponent<Animation>().Play("JasarAppHide");

                    PartikliListovi.Play();
                    TrenutnoStanjeExit = PrethodnoStanjeExit;
                }

                if (clickedOn2 == "SettingsExit")
                {
                    Debug.Log("SettingsExit");

                    if (GeneralManager.Sound)
                        GeneralManager.Play_Klik();

                    GameObject.Find("SettingsBox").GetComponent<Animation>().Play("SettingsBoxHide");
                    GameObject.Find("SettingsDark").GetComponent<Animation>().Play("SettingsDarkHide");

                    GameObject.Find("HolderMonkeyApps").GetComponent<Animation>().Play("AppsBoardGoReverse");
                    GameObject.Find("JasarAppHolder").GetComponent<Animation>().Play("JasarAppHide");

                    PartikliListovi.Play();
                    TrenutnoStanjeExit = PrethodnoStanjeExit;
                }




                if (clickedOn2 == "Facebook")
                {
                    Debug.Log("Facebook");

                    if (GeneralManager.Sound)
                        GeneralManager.Play_Klik();

                    // otvaranjeStranice tries the native app link first and opens this web address
                    // only if the app was not left within about a second.
                    StartCoroutine(otvaranjeStranice("https://www.facebook.com/ExampleStudioPage"));

                    
                }

                if (clickedOn2 == "GooglePlus")
                {
                    Debug.Log("GooglePlus");

                    if (GeneralManager.Sound)
                        GeneralManager.Play_Klik();

                    // Opens the profile page in the system browser with no fallback.
                    Application.OpenURL("https://plus.google.com/u/0/000000000000000000000/posts");
                }

                if (clickedOn2 == "Reload")
                {
                    Debug.Log("Reload");
                }

                //Da se dobri cena
                if (clickedOn2 == "Star")
                {
                    Debug.Log("Star");

                    if (GeneralManager.Sound)
                        GeneralManager.Play_Klik();

                    //Kod za market
                    Application.OpenURL("https://play.google.com/store/apps/details?id=com.AnimalsForTodlers");

                }

                //Link do profila
                if (clickedOn2 == "Tviter")
                {
                    Debug.Log("Tviter");

                    if (GeneralManager.Sound)
                        GeneralManager.Play_Klik();

                    // Opens the profile page in the system browser.
                    Application.OpenURL("https://twitter.com/example_studio");
                }


                if (clickedOn2 == "Sound")
                {
                    Debug.Log("Sound");
                    // The global flag is flipped, the icon follows it, and the 1/0 value is saved
                    // at once so the setting survives restarts.
                    GeneralManager.Sound = !GeneralManager.Sound;
                    if (GeneralManager.Sound)
                    {
                        GameObject.Find("Sound").GetComponent<SpriteRenderer>().sprite = GameObject.Find("SoundReferenca").GetComponent<SpriteRenderer>().sprite;
                        Sound = 1;
                    }
                    else
                    {
                        GameObject.Find("Sound").GetComponent<SpriteRenderer>().sprite = GameObject.Find("Sound_OffReferenca").GetComponent<SpriteRenderer>().sprite;
                        Sound = 0;

                    }
					PlayerPrefs.SetInt("Sound", Sound);
					PlayerPrefs.Save ();
					Debug.Log("Sound: " + Sound);
                }

                if (clickedOn2 == "Music")
                {
                    Debug.Log("Music");
                    // Like Sound, but the current theme's background music is also started or
                    // stopped immediately.
                    GeneralManager.Music = !GeneralManager.Music;
                    if (GeneralManager.Music)
                    {
                        GameObject.Find("Music").GetComponent<SpriteRenderer>().sprite = GameObject.Find("MusicReferenca").GetComponent<SpriteRenderer>().sprite;
						Music = 1;
						GeneralManager.BackgroundMusicPlay(Theme);
					}
					else
					{
						GameObject.Find ("Music").GetComponent<SpriteRenderer> ().sprite = GameObject.Find ("Music_OffReferenca").GetComponent<SpriteRenderer> ().sprite;
						Music = 0;
						GeneralManager.BackgroundMusicStop(Theme);
					}
					PlayerPrefs.SetInt("Music", Music);
					PlayerPrefs.Save ();
					Debug.Log("Music: " + Music);
                }

                //MINI IGRE
                if (clickedOn2 == "Level1")
                {
                    // Records the chosen level and lets the cloud-select animation run for 1 s
                    // before PokretanjeMiniGame loads the game.
                    GameType = 1;
                    Debug.Log("Level1");
                    GameObject.Find("Level1").GetComponent<Animation>().Play("LevelCloudsSelect");
                    if (GeneralManager.Sound)
                        GeneralManager.Play_Klik();

                    Invoke("PokretanjeMiniGame", 1f);
                }
                if (clickedOn2 == "Level2")
                {
                    GameType = 2;
                    Debug.Log("Level2");
                    GameObject.Find("Level2").GetComponent<Animation>().Play("LevelCloudsSelect");
                    if (GeneralManager.Sound)
                        GeneralManager.Play_Klik();

                    Invoke("PokretanjeMiniGame", 1f);
                }
                if (clickedOn2 == "Level3")
                {
                    GameType = 3;
                    Debug.Log("Level3");
                    GameObject.Find("Level3").GetComponent<Animation>().Play("LevelCloudsSelect");
                    if (GeneralManager.Sound)
                        GeneralManager.Play_Klik();

                    Invoke("PokretanjeMiniGame", 1f);
                }

                    //AddsUp
                if (clickedOn2 == "AddsUp")
                {
                    Debug.Log("AddsUp");

                    if (GeneralManager.Sound)
                        GeneralManager.Play_Klik();

                    // AddsUp toggles the apps board with the same state handling as
                    // MoreAppsLijana.
                    if (MajmunShow == true)
                    {
                        GameObject.Find("HolderMonkeyApps").GetComponent<Animation>().Play("AppsBoardHide");
                        PartikliListovi.Play();
                        MajmunShow = !MajmunShow;

                        TrenutnoStanjeExit = PrethodnoStanjeExit;
                    }
                    else
                    {
                        GameObject.Find("HolderMonkeyApps").GetComponent<Animation>().Play("AppsBoardShow");
                        MajmunShow = !MajmunShow;

                        PrethodnoStanjeExit = TrenutnoStanjeExit;
                        TrenutnoStanjeExit = 4;
                    }
                }

                //Back Select
                if (clickedOn2 == "BackSelect")
                {
                    Debug.Log("BackSelect");

                    // Closes level selection. The forest animals return only when the forest theme
                    // is active.
                    if (Theme == 2)
                       GameObject.Find("JelenIMedvedHolder").GetComponent<Animation>().Play("JelenIMedvedDolazak");

                    IzabranaIgra = false;

                    if (GeneralManager.Sound)
                        GeneralManager.Play_Klik();

                    GameObject.Find("InfoIback").GetComponent<Animation>().Play("ButtonBackInInfo");

                    GameObject.Find("HolderLevelClouds").GetComponent<Animation>().Play("LevelCloudsHide");
                    GameObject.Find("BoxSelectLevel").GetComponent<Animation>().Play("BoxSelectLevelHide");
                    GameObject.Find("HolderThemeAnimations").GetComponent<Animation>().Play("ThemeButtonsShow");

                    GameObject.Find("Logo").GetComponent<Animation>().Play("LogoOn");
               
                    Debug.Log(KliknutaIgra);
                    // The reverse animation matches KliknutaIgra. Any value other than 1 or 3
                    // plays the puzzle version.
                    if (KliknutaIgra == 1)
                    {
                        GameObject.Find("BoxGames").GetComponent<Animation>().Play("ClickColorBack");
                    }
                    else if (KliknutaIgra == 3)
                    {
                        GameObject.Find("BoxGames").GetComponent<Animation>().Play("ClickMemoryBack");
                    }
                    else
                    {
                        GameObject.Find("BoxGames").GetComponent<Animation>().Play("ClickPuzzleBack");
                    }
                    Invoke("AnimacijaIgara", 1.5f);
                    IzabranaIgra = false;
                    // Unlike Escape in state 3, this returns to the state saved when the game was
                    // opened.
                    TrenutnoStanjeExit = PrethodnoStanjeExit;


                    // Backing out of level selection requests an ad unless ads were removed.
                    if (GeneralManager.RemoveAdsOtkljucan == 0)
                    {
                        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
                        {
                            using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
                            {
                                jo.Call("PorukaOdUnity", "ShowAd");
                            }
                        }
                    }                 
                }

                //BOARD - ANIMALS
                if (clickedOn2 == "ZirafaHolder")
                {
                    // Board animals only play their sound. They are excluded from the press effect
                    // in the lists above.
                    Debug.Log("ZirafaHolder");

                    if (GeneralManager.Sound)
                        GeneralManager.ZirafaPlay();
                }

                if (clickedOn2 == "ZmijaHolder")
                {
                    Debug.Log("ZmijaHolder");

                    if (GeneralManager.Sound)
                        GeneralManager.ZmijaPlay();
                }

                if (clickedOn2 == "SlonTeloHolder")
                {
                    Debug.Log("SlonTeloHolder");

                    if (GeneralManager.Sound)
                        GeneralManager.SlonPlay();
                }

                if (clickedOn2 == "KonjHolder")
                {
                    Debug.Log("KonjHolder");

                    if (GeneralManager.Sound)
                        GeneralManager.KonjPlay();
                }

                if (clickedOn2 == "OvcaHolder")
                {
                    Debug.Log("OvcaHolder");

                    if (GeneralManager.Sound)
                        GeneralManager.OvcaPlay();
                }

                if (clickedOn2 == "PasHolderMain")
                {
                    Debug.Log("PasHolderMain");

                    if (GeneralManager.Sound)
                        GeneralManager.PasPlay();
                }

                if (clickedOn2 == "PrasenceHolder")
                {
                    Debug.Log("PrasenceHolder");

                    if (GeneralManager.Sound)
                        GeneralManager.PrasePlay();
                }

                if (clickedOn2 == "JelenHolder")
                {
                    Debug.Log("JelenHolder");

                    if (GeneralManager.Sound)
                        GeneralManager.JelenPlay();
                }

                if (clickedOn2 == "MedvedHolder")
                {
                    Debug.Log("MedvedHolder");

                    if (GeneralManager.Sound)
                        GeneralManager.MedvedPlay();
                }
                 


                if (clickedOn2 == "VukHolderMain")
                {
                    Debug.Log("VukHolderMain");

                    if (GeneralManager.Sound)
                        GeneralManager.VukPlay();
                }

                if (clickedOn2 == "DelfinHolder")
                {
                    Debug.Log("DelfinHolder");

                    if (GeneralManager.Sound)
                        GeneralManager.DelfinPlay();
                }


                //Get & InAPP
                if (clickedOn2 == "ButtonGet")
                {
                    Debug.Log("ButtonGet");

                    // Hides the Get button and fills the purchase board with the current theme's
                    // price label and picture. Farm (Theme 1) has no branch, since it never shows
                    // the Get button.
                    GameObject.Find("ButtonGet").GetComponent<Animation>().Play("ButtonGetHide");
	
                    if (GeneralManager.Sound)
                        GeneralManager.Play_Klik();

                    if (Theme == 2)
                    {
                     
                        GameObject.Find("TextThemeLevo").GetComponent<TextMesh>().text = ForestTheme;
                        GameObject.Find("InAppTheme").GetComponent<SpriteRenderer>().sprite = GameObject.Find("InAppForestTheme").GetComponent<SpriteRenderer>().sprite;

                    }
                    else if(Theme == 3)
                    {
                   
                        GameObject.Find("TextThemeLevo").GetComponent<TextMesh>().text = JungleTheme;
                        GameObject.Find("InAppTheme").GetComponent<SpriteRenderer>().sprite = GameObject.Find("InAppJungleTheme").GetComponent<SpriteRenderer>().sprite;
                    }
                    else if(Theme == 4)
                    {
            
                        GameObject.Find("TextThemeLevo").GetComponent<TextMesh>().text = SeaTheme;
                        GameObject.Find("InAppTheme").GetComponent<SpriteRenderer>().sprite = GameObject.Find("InAppSeaTheme").GetComponent<SpriteRenderer>().sprite;
                    }
                  
                    
                    // The board opens after its label and picture are set, so it never shows the
                    // previous theme.
                    GameObject.Find("InAppBoard").GetComponent<Animation>().Play("InAppShow");
                }

                //"InAppYes"- Prebaceno na android
                if (clickedOn2 == "InAppNo")
                {
                    Debug.Log("InAppNo");

                    if (GeneralManager.Sound)
                        GeneralManager.Play_Klik();

                    // Closes the purchase board and brings the Get button back.
                    GameObject.Find("InAppBoard").GetComponent<Animation>().Play("InAppHide");
                    GameObject.Find("ButtonGet").GetComponent<Animation>().Play("ButtonGetShow");

                    // After 1 s, once the board has hidden, both quizzes get new numbers and the
                    // buttons are reset, so reopening presents a fresh question.
                    Invoke("PromenaBrojeva", 1f);
                    Invoke("VracanjeDugmicaInApp", 1f);

                }

                //LEVO
                if (clickedOn2 == "InAppButton1LevoNetacan")
                {
                    // Wrong answer buttons only switch to the "no" sprite. They arm nothing, and
                    // the player may still pick the correct one afterwards.
                    Debug.Log("InAppButton1LevoNetacan");

                    if (GeneralManager.Sound)
                        GeneralManager.Play_Klik();

                    GameObject.Find("InAppButton1LevoNetacan").GetComponent<SpriteRenderer>().sprite = GameObject.Find("InAppButtonNo").GetComponent<SpriteRenderer>().sprite;

                }
                if (clickedOn2 == "InAppButton2LevoTacan")
                {
                    Debug.Log("InAppButton2LevoTacan");

                    if (GeneralManager.Sound)
                        GeneralManager.Play_Klik();

                    // The second left button always holds LevoX + LevoY (see PromenaBrojeva).
                    // Tapping it shows the "yes" sprite, lights the left buy button and arms it.
                    GameObject.Find("InAppButton2LevoTacan").GetComponent<SpriteRenderer>().sprite = GameObject.Find("InAppButtonYes").GetComponent<SpriteRenderer>().sprite;
                    GameObject.Find("InAppBuyOn1Levo").GetComponent<SpriteRenderer>().sprite = GameObject.Find("InAppBuyOn").GetComponent<SpriteRenderer>().sprite;

					InAppSingleTheme = true;
                }
                if (clickedOn2 == "InAppButton3LevoNetacan")
                {
                    Debug.Log("InAppButton3LevoNetacan");

                    if (GeneralManager.Sound)
                        GeneralManager.Play_Klik();

                    // Third left button is always wrong: it shows a value of 15 to 18, never the
                    // sum.
                    GameObject.Find("InAppButton3LevoNetacan").GetComponent<SpriteRenderer>().sprite = GameObject.Find("InAppButtonNo").GetComponent<SpriteRenderer>().sprite;
                }

                //DESNO
                if (clickedOn2 == "InAppButtonDesno1Netacan")
                {
                    Debug.Log("InAppButtonDesno1Netacan");

                    if (GeneralManager.Sound)
                        GeneralManager.Play_Klik();

                    // First right button is always wrong: it shows a value of 10 to 14.
                    GameObject.Find("InAppButtonDesno1Netacan").GetComponent<SpriteRenderer>().sprite = GameObject.Find("InAppButtonNo").GetComponent<SpriteRenderer>().sprite;

                }
                if (clickedOn2 == "InAppButtonDesno2Tacan")
                {
                    Debug.Log("InAppButtonDesno2Tacan");

                    if (GeneralManager.Sound)
                        GeneralManager.Play_Klik();

                    // The second right button holds DesnoX + DesnoY. Tapping it lights and arms
                    // the buy-all button.
                    GameObject.Find("InAppButtonDesno2Tacan").GetComponent<SpriteRenderer>().sprite = GameObject.Find("InAppButtonYes").GetComponent<SpriteRenderer>().sprite;
                    GameObject.Find("InAppBuyOn2Desno").GetComponent<SpriteRenderer>().sprite = GameObject.Find("InAppBuyOn").GetComponent<SpriteRenderer>().sprite;

					InAppAllTheme = true;
                }
                if (clickedOn2 == "InAppButtonDesno3Netacan")
                {
                    Debug.Log("InAppButtonDesno3Netacan");

                    if (GeneralManager.Sound)
                        GeneralManager.Play_Klik();

                    // Third right button is always wrong, like its left counterpart.
                    GameObject.Find("InAppButtonDesno3Netacan").GetComponent<SpriteRenderer>().sprite = GameObject.Find("InAppButtonNo").GetComponent<SpriteRenderer>().sprite;
                }

                if (clickedOn2 == "InAppBuyOn1Levo")
                {
                    // Nothing is sent until the quiz arms the button. When armed, the store
                    // message is chosen by Theme: 2 forest, 3 jungle, 4 sea. Any other Theme sends
                    // nothing.
                    if (InAppSingleTheme == true)
                    {
                        if (GeneralManager.Sound)
                            GeneralManager.Play_Klik();

                        Debug.Log("InAppBuyOn1Levo je aktivno");

                        if (Theme == 2)
                        {
                            Debug.Log("Thema Forest");
                            using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
                            {
                                using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
                                {
                                    jo.Call("PorukaOdUnity", "ForestTheme");
                                }
                            }
                        }
                        else if (Theme == 3)
                        {
                            Debug.Log("Thema Jungle");
                            using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
                            {
                                using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
                                {
                                    jo.Call("PorukaOdUnity", "JungleTheme");
                                }
                            }
                        }
                        else if (Theme == 4)
                        {
                            Debug.Log("Thema Sea");
                            using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
                            {
                                using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
                                {
                                    jo.Call("PorukaOdUnity", "SeaTheme");
                                }
                            }
                        }
                    } else
                    {
                        Debug.Log("Neaktivno je dugme");
                    }
                    
                }
             

                if (clickedOn2 == "InAppBuyOn2Desno")
                {
                    // Unlike the left buy button, this one clicks even when not armed. It then
                    // sends "BuyAll" only if the right quiz was solved.
                    if (GeneralManager.Sound)
                        GeneralManager.Play_Klik();

                    if (InAppAllTheme == true)
                    {
                        Debug.Log("InAppBuyOn2Desno je aktivno");
   
                        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
                        {
                            using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
                            {
                                jo.Call("PorukaOdUnity", "BuyAll");
                            }
                        }

                    }
                    else
                    {
                        Debug.Log("Neaktivno je dugme");
                    }
                   
                }

                if (clickedOn2 == "AppsFrame")
                {
                    Debug.Log("AppsFrame");

                    if (GeneralManager.Sound)
                        GeneralManager.Play_Klik();

                    GameObject.Find("AppsFrame").GetComponent<Animation>().Play("ButtonClick");
                    // Both app buttons pass "Back" to GeneralManager.ShowAction.
                    GeneralManager.ShowAction("Back");
                }

                if (clickedOn2 == "JasarApp")
                {
                    Debug.Log("JasarApp");

                    if (GeneralManager.Sound)
                        GeneralManager.Play_Klik();

                    GeneralManager.ShowAction("Back");
                }
                

                //POP-UP SEKCIJA
                if (clickedOn2 == "ButtonYes")
                {
                    Debug.Log("ButtonYes!");

                    if (GeneralManager.Sound)
                        GeneralManager.Play_Klik();

                    // Confirming the exit pop-up passes "Exit" to GeneralManager.ShowAction.
                    GeneralManager.ShowAction("Exit");

                }

                if (clickedOn2 == "ButtonNo")
                {
                    Debug.Log("ButtonNo!");

                    if (GeneralManager.Sound)
                        GeneralManager.Play_Klik();

                    // Declining closes the pop-up and returns Escape to idle.
                    GameObject.Find("PopUpBackground").GetComponent<Animation>().Play("PopUpHide");
					
                    TrenutnoStanjeExit = 1;
                    
                }
            }
        }
    }

	/// <summary>
	/// Swaps the background in two steps. First it hides the current theme's background and resets
	/// its button, using TrenutnaScena before it changes. Then it maps the tapped button name to 1
	/// to 4, stores the result in GeneralManager.Scene and PlayerPrefs "Scene" so the next launch
	/// opens there, and shows the new background. A name outside the four cases hides the old
	/// background and leaves TrenutnaScena unchanged.
	/// </summary>
	private void PromenaScene(string ime)
	{

		switch (TrenutnaScena)
		{
		    //Farm - Main Menu
		    case 1:
                    GameObject.Find("FarmBackground").GetComponent<Animation>().Play("BackgroundFarmHide");
                    GameObject.Find("Buttons_Farm").GetComponent<Animation>().Play("ThemeButtonBack");
			  
			    break;
		    //Forrest - Main Menu
		    case 2:
                    GameObject.Find("ForrestBackground").GetComponent<Animation>().Play("BackgroundForrestHide");
                    GameObject.Find("Buttons_Forest").GetComponent<Animation>().Play("ThemeButtonBack");
			    
			    break;
		    //Jungle - Main Menu
		    case 3:
                    GameObject.Find("JungleBackground").GetComponent<Animation>().Play("BackgroundJungleHide");
                    GameObject.Find("Buttons_Jungle").GetComponent<Animation>().Play("ThemeButtonBack");
             
			    break;
		    //Sea - Main Menu
		    case 4:
                    GameObject.Find("SeaBackground").GetComponent<Animation>().Play("BackgroundSeaHide");
                    GameObject.Find("Buttons_Sea").GetComponent<Animation>().Play("ThemeButtonBack");

			    break;
		}

		switch (ime)
		{
		    //Farm - Main Menu
		    case "Buttons_Farm":
			    TrenutnaScena = 1;
			    GeneralManager.Scene = TrenutnaScena;

				// Saved immediately so the choice persists even if the app is killed right after.
				PlayerPrefs.SetInt("Scene", TrenutnaScena);
				PlayerPrefs.Save();

                GameObject.Find("FarmBackground").GetComponent<Animation>().Play("BackgroundFarmShow");

			    break;
		    //Forrest - Main Menu
		    case "Buttons_Forest":
			    TrenutnaScena = 2;
			    GeneralManager.Scene = TrenutnaScena;

				PlayerPrefs.SetInt("Scene", TrenutnaScena);
				PlayerPrefs.Save();

                GameObject.Find("ForrestBackground").GetComponent<Animation>().Play("BackgroundForrestShow");

			    break;
		    //Jungle - Main Menu
		    case "Buttons_Jungle":
			    TrenutnaScena = 3;
			    GeneralManager.Scene = TrenutnaScena;

				PlayerPrefs.SetInt("Scene", TrenutnaScena);
				PlayerPrefs.Save();

                GameObject.Find("JungleBackground").GetComponent<Animation>().Play("BackgroundJungleShow");
          
			    break;
		    //Sea - Main Menu
		    case "Buttons_Sea":
			    TrenutnaScena = 4;
			    GeneralManager.Scene = TrenutnaScena;

				PlayerPrefs.SetInt("Scene", TrenutnaScena);
				PlayerPrefs.Save();

                GameObject.Find("SeaBackground").GetComponent<Animation>().Play("BackgroundSeaShow");

			    break;
		}

	}

	/// <summary>
	/// Runs 1 s after a level tap. MainMenu is cleared so Start reopens level selection when the
	/// menu reloads. The game is stored in GeneralManager, the target scene name is set for the
	/// Loading scene, and Loading is opened. Any value other than 1 or 2 loads the memory game.
	/// </summary>
	private void PokretanjeMiniGame()
	{
		GeneralManager.MainMenu = false;
		GeneralManager.IzabranaIgra = KliknutaIgra;
		if (KliknutaIgra == 1)
		{
			GeneralManager.ScenaZaPozivanje = "ColorsGame";
			Application.LoadLevel("Loading");
		}
		else if (KliknutaIgra == 2)
		{
			GeneralManager.ScenaZaPozivanje = "PuzzleGame";

			Application.LoadLevel("Loading");
		}
		else
		{
			GeneralManager.ScenaZaPozivanje = "MemoryGame";

			Application.LoadLevel("Loading");
		}
	}

	/// <summary>
	/// Restarts each game button's default animation, stopped while level selection was open. It is
	/// invoked with a delay so it starts after the box's reverse animation.
	/// </summary>
	private void AnimacijaIgara()
	{
		GameObject.Find("Game_Memory").GetComponent<Animation>().Play();
		GameObject.Find("Game_Colors").GetComponent<Animation>().Play();
		GameObject.Find("Game_Puzzle").GetComponent<Animation>().Play();
	}

	/// <summary>
	/// Hides what the previous theme left on screen: the game box for farm or an unlocked theme,
	/// the Get button for a locked one. E.g. previous theme 3 with JungleThemeOtkljucan 0 plays
	/// ButtonGetHide. It must run before PrethodnaTema is updated.
	/// </summary>
	private void SklanjanjeDugmicaPrethodneTeme(int Prethodna)
	{
		switch(Prethodna)
		{
            case 1:
                GameObject.Find("BoxGames").GetComponent<Animation>().Play("BoxGameHide");

                break;
            case 2:
                
                if (GeneralManager.ForestThemeOtkljucan == 0)
                    GameObject.Find("ButtonGet").GetComponent<Animation>().Play("ButtonGetHide");
                else if (GeneralManager.ForestThemeOtkljucan == 1)
                    GameObject.Find("BoxGames").GetComponent<Animation>().Play("BoxGameHide");
                break;
            case 3:
                
                if (GeneralManager.JungleThemeOtkljucan == 0)
                    GameObject.Find("ButtonGet").GetComponent<Animation>().Play("ButtonGetHide");
                else if (GeneralManager.JungleThemeOtkljucan == 1)
                    GameObject.Find("BoxGames").GetComponent<Animation>().Play("BoxGameHide");
                break;
            case 4:
               
                if (GeneralManager.SeaThemeOtkljucan == 0)
                    GameObject.Find("ButtonGet").GetComponent<Animation>().Play("ButtonGetHide");
                else if (GeneralManager.SeaThemeOtkljucan == 1)
                    GameObject.Find("BoxGames").GetComponent<Animation>().Play("BoxGameHide");
                break;
		}
	}

	/// <summary>
	/// Random.Range with integers excludes its maximum, so the operands are 1 to 4, the first
	/// choice 10 to 14 and the third 15 to 18. The second choice is the sum, 2 to 8, so it never
	/// equals a distractor. E.g. X 3 and Y 2 give the choices 12, 5 and 17, and 5 is correct.
	/// </summary>
	private void PromenaBrojeva()
	{
		LevoX = Random.Range(1, 5);
		LevoY = Random.Range (1, 5);

		DesnoX = Random.Range (1, 5);
		DesnoY = Random.Range (1, 5);

		LevaPrvaVrednost = Random.Range (10, 15);
		// Only the second choice is the true answer, which matches the "Tacan" naming of the
		// second buttons in Update.
		LevaDrugaVrednost = LevoX + LevoY;
		LevaTrecaVrednost = Random.Range (15, 19);

		DesnaPrvaVrednost = Random.Range (10, 15);
		DesnaDrugaVrednost = DesnoX + DesnoY;
		DesnaTrecaVrednost = Random.Range (15, 19);

		GameObject.Find ("xLevo").GetComponent<TextMesh> ().text = LevoX.ToString ();
		GameObject.Find ("yLevo").GetComponent<TextMesh> ().text = LevoY.ToString ();

		GameObject.Find ("LevaPrva").GetComponent<TextMesh> ().text = LevaPrvaVrednost.ToString ();
		// Each number is written twice: once to the label and once to its shadow copy behind it.
		GameObject.Find ("LevaPrvaSenka").GetComponent<TextMesh> ().text = LevaPrvaVrednost.ToString ();

		GameObject.Find ("LevaDruga").GetComponent<TextMesh> ().text = LevaDrugaVrednost.ToString ();
		GameObject.Find ("LevaDrugaSenka").GetComponent<TextMesh> ().text = LevaDrugaVrednost.ToString ();

		GameObject.Find ("LevaTreca").GetComponent<TextMesh> ().text = LevaTrecaVrednost.ToString ();
		GameObject.Find ("LevaTrecaSenka").GetComponent<TextMesh> ().text = LevaTrecaVrednost.ToString ();


		GameObject.Find ("xDesno").GetComponent<TextMesh> ().text = DesnoX.ToString ();
		GameObject.Find ("yDesno").GetComponent<TextMesh> ().text = DesnoY.ToString ();

		GameObject.Find ("DesnaPrva").GetComponent<TextMesh> ().text = DesnaPrvaVrednost.ToString ();
		GameObject.Find ("DesnaPrvaSenka").GetComponent<TextMesh> ().text = DesnaPrvaVrednost.ToString ();

		GameObject.Find ("DesnaDruga").GetComponent<TextMesh> ().text = DesnaDrugaVrednost.ToString ();
		GameObject.Find ("DesnaDrugaSenka").GetComponent<TextMesh> ().text = DesnaDrugaVrednost.ToString ();

		GameObject.Find ("DesnaTreca").GetComponent<TextMesh> ().text = DesnaTrecaVrednost.ToString ();
		GameObject.Find ("DesnaTrecaSenka").GetComponent<TextMesh> ().text = DesnaTrecaVrednost.ToString ();

	}
		
	/// <summary>
	/// Puts both quiz panels back to their neutral state: every answer button gets the normal
	/// sprite, both buy buttons get the off sprite, and both purchase flags are cleared. Called 1 s
	/// after InAppNo together with PromenaBrojeva.
	/// </summary>
	private void VracanjeDugmicaInApp()
	{
		GameObject.Find ("InAppButton1LevoNetacan").GetComponent<SpriteRenderer> ().sprite = GameObject.Find ("InAppButtonNormal").GetComponent<SpriteRenderer> ().sprite;
		GameObject.Find ("InAppButton2LevoTacan").GetComponent<SpriteRenderer> ().sprite = GameObject.Find ("InAppButtonNormal").GetComponent<SpriteRenderer> ().sprite;
		GameObject.Find ("InAppButton3LevoNetacan").GetComponent<SpriteRenderer> ().sprite = GameObject.Find ("InAppButtonNormal").GetComponent<SpriteRenderer> ().sprite;

		GameObject.Find ("InAppButtonDesno1Netacan").GetComponent<SpriteRenderer> ().sprite = GameObject.Find ("InAppButtonNormal").GetComponent<SpriteRenderer> ().sprite;
		GameObject.Find ("InAppButtonDesno2Tacan").GetComponent<SpriteRenderer> ().sprite = GameObject.Find ("InAppButtonNormal").GetComponent<SpriteRenderer> ().sprite;
		GameObject.Find ("InAppButtonDesno3Netacan").GetComponent<SpriteRenderer> ().sprite = GameObject.Find ("InAppButtonNormal").GetComponent<SpriteRenderer> ().sprite;

		GameObject.Find ("InAppBuyOn1Levo").GetComponent<SpriteRenderer> ().sprite = GameObject.Find ("InAppBuyOff").GetComponent<SpriteRenderer> ().sprite;
		GameObject.Find ("InAppBuyOn2Desno").GetComponent<SpriteRenderer> ().sprite = GameObject.Find ("InAppBuyOff").GetComponent<SpriteRenderer> ().sprite;

		InAppSingleTheme = false;
		InAppAllTheme = false;
	}

    /// <summary>
    /// Invoked 0.5 s after Settings opens. It resets the holder to its parent's origin, places the
    /// app panel 8.75 units left of the view's right edge at x, and plays its show animation.
    /// </summary>
    private void PustiJasara()
    {
        GameObject.Find("JasarAppHolder").GetComponent<Transform>().localPosition = Vector3.zero;
        GameObject.Find("JasarApp").GetComponent<Transform>().localPosition = new Vector3(Camera.main.ViewportToWorldPoint(Vector3.one).x - 8.75f, 0f, 0);

        GameObject.Find("JasarAppHolder").GetComponent<Animation>().Play("JasarAppShow");
    }

    /// <summary>
    /// Coroutine that tries the native app link built from IDstranice, then waits about a second of
    /// frames. If the app paused in that time, leftApp is true and the external app is assumed to
    /// have opened. Otherwise the web url is opened instead. leftApp is cleared at the start so a
    /// pause from an earlier attempt does not count.
    /// </summary>
    private IEnumerator otvaranjeStranice(string url)
    {   
        leftApp = false;               
        Application.OpenURL("fb://profile/" + IDstranice);
        Debug.Log("poceo da otvara");

        // The wait uses the wall clock, so it is about one second of real time, unaffected by the
        // game's time scale.
        timeToShowNextElement = System.DateTime.Now.AddSeconds(1);

        while (System.DateTime.Now < timeToShowNextElement)
        {
            yield return null;
        }

        // The flag is cleared again after use so the next attempt starts clean.
        if (leftApp == true)
        {
            leftApp = false;
            Debug.Log("ima facebook aplikaciju trebalo bi");
        }
        else
        {       
            Application.OpenURL(url);
            Debug.Log("nema facebook aplikaciju izgleda, otvara url");
        }
    }

    /// <summary>
    /// Unity calls this with true when the app goes to the background and with false when it
    /// returns. Only the true case matters here: it records that the app was left, for
    /// otvaranjeStranice to read.
    /// </summary>
    private void OnApplicationPause(bool pauseStatus)
    {
        Debug.Log("Udjiso");

        if (pauseStatus == false)
        {
        }
        else
        {
            leftApp = true;
            Debug.Log("Trenutno lajkuje...");
        }
    }
	

}
