/*
 * Runs the game's screen flow as one scene-wide controller. The menu methods (MainMenu,
 * WrestlerSelection, Tournment, Campaign, DailyChallenge, InApp) switch a fixed set of UI, camera
 * and scenery objects on or off and set currentstate; the mode screens also set gamemode, and all
 * but InApp swap the music clip. Starting a fight goes Fight → FightLoading → playerdance, which
 * chains playerwalk, opponentdance, opponentwalk and Matchstart through timed Invoke calls,
 * showing one cutscene object at a time before the match UI appears. LevelComplete and LevelFailed
 * show the result screen, and continueButton goes back to the in-app screen and asks
 * CharacterMovement for a rematch. Selections, progress and unlocks live in PlayerPrefs keys such
 * as selectedplayer, EnemySelected, CampaignEnemy, "HighestLevel" plus player index, and
 * TotalCoins, and many methods use those values directly as array indices.
 */
using UnityEngine;

public class MatchManagerScript : MonoBehaviour {
	/// <summary>
	/// The screen the controller last switched to; it is written by the menu methods and by
	/// playerdance.
	/// </summary>
	public enum CurrentState {
		menu,
		playerselection,
		levelselection,
		gameplay,
		campaignselection,
		DailychallenegeSelection
	}

	/// <summary>
	/// Picks the reward rules in LevelComplete and the branch in continueButton, and decides
	/// whether enemycampaign rolls a random opponent.
	/// </summary>
	public enum GameMode {
		None,
		Tournment,
		Campaign,
		DailyChallenge
	}


	public GameObject watchvideobar;
	public GameObject checkinternet;
	public GameObject playButton;
	public GameObject Dupplaybutton;
	public GameObject Displaywrestler,unlockratewrestlerpopup,ratestarpopup,wrestlercamera,tournmentcamera,unlockwrestlerspopup,unlocklevelspopup,unlock50off;
	public GameObject videomanager;
	public GameObject cutscene1;
	public GameObject donthaveenoughcoins;
	public GameObject cutscene2,cutscene3,cutscene4;
	public GameObject match;
	public GameObject CF;
	public GameObject healthbars;
	public GameObject WinText;
	public GameObject Losetext;
	public GameObject LevelCompleteUI;
	public GameObject crossads;
	public GameObject  settings;
	public GameObject Inapps;
	public GameObject gamemanager;
	public GameObject DailyChallengeUI;
	public GameObject moregamesindcator;
	public AudioSource bellaudiosource;
	public AudioClip bellsound;
	public AudioClip mainMenusound;
	public AudioClip wrestlerselectionsound;
	public AudioClip gameplaysound;
	public GameObject playerobject;
	public GameObject Enemyobject;
	public GameObject BGM;
	public GameObject camerawrestler;
	public GameObject dustparticles;
	public GameObject MainMenuUI;
	public GameObject Wrestlerselect;
	public GameObject WrestlerSelectionUI;
	public GameObject WSUI;
	public GameObject LevelSelection,LevelSelectionUI;
	public GameObject campaigncrosspromo;
	public GameObject CampaignSelection,CampaignSelectionUI;
	public GameObject Campaigncamera;
	/// <summary>
	/// Wrestlers, Playstats and pricesUI are indexed in parallel by fighterscount in
	/// playerselection, so all three need an entry at every index fighterscount can reach.
	/// </summary>
	public GameObject[] Wrestlers;
	public GameObject[] Playstats;
	public GameObject[] pricesUI;
	public GameObject[] LevelUI;
	public GameObject[] GamePlayObjects;
	public GameObject[] climbup;
	public GameObject[] climbupWin;
	public GameObject[] playerentrance;
	public GameObject[] playerwalking;
	public GameObject[] enemyentrance;
	public GameObject[] enemywalking;
	public GameObject[] LevelResultplayer;
	public GameObject[] LevelResultEnemy;
	/// <summary>
	/// These four arrays are indexed by the stored selectedplayer and CampaignEnemy values, so
	/// their lengths must be greater than any index those keys can hold.
	/// </summary>
	public GameObject[] Playercampaignwrestlers,Enemycampaignwrestlers,PlayercampaignwrestlersBoards,EnemycampaignwrestlersBoards;
	public GameObject CameraControl,chair,ladder;
	public GameObject LRplayer,LREnemy;
	public int[] playercost;
	/// <summary>
	/// Tournament reward per level, indexed by the stored SelectedLevel in LevelComplete.
	/// </summary>
	public int[] levelcoins;
	public GameObject cagewrestling,cageposition;
	public GameObject playerpos;
	public GameObject enemypos;
	public GameObject climbupposition;
	public GameObject climbuptopposition;
	/// <summary>
	/// Static, so it keeps its value across scene reloads within one run; it indexes the selection
	/// screen and, plus one, forms the WatchVideo and wrestler key suffixes (fighterscount 0 gives
	/// "WatchVideo1" and "wrestler1").
	/// </summary>
	public static int fighterscount;
	public static int levelcount;

	/// <summary>
	/// AudioSource components of BGM in component order: index 0 plays the music clip, and index 1
	/// is enabled only for gameplay. BGM therefore needs at least two.
	/// </summary>
	private AudioSource[] audiosources;

	/// <summary>
	/// Set in Start, so it is only valid after this component has started; if several instances
	/// start, the last one wins.
	/// </summary>
	public static MatchManagerScript mms ;

	/// <summary>
	/// Start overwrites whatever value the inspector holds; LevelComplete and showleaderboards both
	/// use it.
	/// </summary>
	public string LEADERBOARD_ID = "YOUR_LEADERBOARD_ID";

	public CurrentState currentstate;
	public GameMode gamemode;
	/// <summary>
	/// Holds the per-player "HighestLevel" key that LevelComplete builds.
	/// </summary>
	private string levelname;

	public GameObject Loading;

	public GameObject rating;
	public static int ratingno;
	/// <summary>
	/// Static and not saved, so the 50%-off offer in Start appears on the first Start of each app
	/// run, not once per install.
	/// </summary>
	public static bool firsttime;

	// Use this for initialization
	 void Start () {
		checkinternetdisable ();

		ratingoff ();
		// Replaces the inspector value on every start.
		LEADERBOARD_ID = "YOUR_LEADERBOARD_ID";
		moregamesindcator.SetActive (true);
		Time.timeScale = 1f;

		donthaveenoughcoins.SetActive (false);

			
		currentstate = CurrentState.menu;
		gamemode = GameMode.None;
		mms = this;
		audiosources = BGM.GetComponents<AudioSource> ();
		MainMenu ();
		playerselected ();
		// Only the first Start of a run opens the 50%-off offer; later scene loads skip it.
		if (!firsttime) {
			firsttime = true;
			unlock50offenable ();
		}
			
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	//Menu related functions
	public void MainMenu(){
		ratingoff ();
		settings.SetActive (false);
		DailyChallengeUI.SetActive (false);
		Inapps.SetActive (false);
		cutscene1.SetActive (false);
		cutscene2.SetActive (false);
		cutscene3.SetActive (false);
		cutscene4.SetActive (false);
		match.SetActive (false);
		Loading.SetActive (false);
		currentstate = CurrentState.menu;
		playerselected ();
		audiosources [0].clip = mainMenusound;
		audiosources[0].Play ();
		// The second music source stays disabled outside gameplay; playerdance enables it.
		audiosources [1].enabled = false;
		MainMenuUI.SetActive (true);
		crossads.SetActive (true);
		Wrestlerselect.SetActive (false);
		Displaywrestler.SetActive (true);
		WrestlerSelectionUI.SetActive (false);
		dustparticles.SetActive (true);
		camerawrestler.SetActive (true);
		WSUI.SetActive (false);
		videomanager.SetActive (true);
		LevelSelection.SetActive (false);
		LevelSelectionUI.SetActive (false);
		healthbars.SetActive (false);
		LevelCompleteUI.SetActive (false);
		CampaignSelection.SetActive (false);
		campaigncrosspromo.SetActive (false);
		CampaignSelectionUI.SetActive (false);
		Campaigncamera.SetActive (false);
		startButton ();

	}
	public void WrestlerSelection(){
		// checkpopupdisplay is a coin flip. When the popup opens, wrestlercamera depth drops to
		// 0.9; otherwise it is set to 2. Cameras with higher depth render later, on top of others.
		if (checkpopupdisplay ()) {
			unlockwrestlerspopupenable ();
		} else {
			unlockwrestlerspopupdiable ();
		}
		Displaywrestler.SetActive (false);
		ratingoff ();
		settings.SetActive (false);
		Inapps.SetActive (false);
		Loading.SetActive (false);
		currentstate = CurrentState.playerselection;
		DailyChallengeUI.SetActive (false);
		audiosources [0].clip = wrestlerselectionsound;
		audiosources[0].Play ();
		audiosources [1].enabled = false;
		// Shows the entry for fighterscount, not for the saved selectedplayer.
		playerselection ();
		MainMenuUI.SetActive (false);
		crossads.SetActive (false);
		healthbars.SetActive (false);
		Wrestlerselect.SetActive (true);
		WrestlerSelectionUI.SetActive (true);
		dustparticles.SetActive (true);
		camerawrestler.SetActive (true);
		WSUI.SetActive (true);
		LevelSelection.SetActive (false);
		LevelSelectionUI.SetActive (false);
		LevelCompleteUI.SetActive (false);
		CampaignSelection.SetActive (false);
		campaigncrosspromo.SetActive (false);
		CampaignSelectionUI.SetActive (false);
		Campaigncamera.SetActive (false);
		videomanager.SetActive (true);
	}
	/// <summary>
	/// Opens tournament level selection, which has its own random unlock popup and camera depth
	/// switch.
	/// </summary>
	public void Tournment(){
		if (checkpopupdisplay ()) {
			unlocklevelspopupenable ();
		} else {
			unlocklevelspopupdiable ();
		}
		ratingoff ();
		Displaywrestler.SetActive (false);
		settings.SetActive (false);
		Inapps.SetActive (false);
		Loading.SetActive (false);
		LevelCompleteUI.SetActive (false);
		gamemode = GameMode.Tournment;
		currentstate = CurrentState.levelselection;
		DailyChallengeUI.SetActive (false);
		audiosources [0].clip = wrestlerselectionsound;
		audiosources[0].Play ();
		audiosources [1].enabled = false;
		MainMenuUI.SetActive (false);
		crossads.SetActive (false);
		Wrestlerselect.SetActive (false);
		WrestlerSelectionUI.SetActive (false);
		dustparticles.SetActive (false);
		camerawrestler.SetActive (false);
		WSUI.SetActive (false);
		LevelSelection.SetActive (true);
		LevelSelectionUI.SetActive (true);
		CampaignSelection.SetActive (false);
		CampaignSelectionUI.SetActive (false);
		Campaigncamera.SetActive (false);
		videomanager.SetActive (false);
	}
	/// <summary>
	/// gamemode is set before enemycampaign runs, because enemycampaign reads it to decide whether
	/// to roll a random enemy.
	/// </summary>
	public void Campaign(){
		ratingoff ();
		DailyChallengeUI.SetActive (false);
		Displaywrestler.SetActive (false);
		settings.SetActive (false);
		Inapps.SetActive (false);
		Loading.SetActive (false);
		gamemode = GameMode.Campaign;
		currentstate = CurrentState.campaignselection;
		// Shows the saved player's wrestler and board, then the enemy at the stored CampaignEnemy
		// index.
		PlayerCampaigns ();
		enemycampaign ();
		audiosources [0].clip = wrestlerselectionsound;
		audiosources[0].Play ();
		audiosources [1].enabled = false;
		MainMenuUI.SetActive (false);
		crossads.SetActive (false);
		Wrestlerselect.SetActive (false);
		WrestlerSelectionUI.SetActive (false);
		dustparticles.SetActive (false);
		camerawrestler.SetActive (false);
		WSUI.SetActive (false);
		LevelSelection.SetActive (false);
		LevelSelectionUI.SetActive (false);
		CampaignSelection.SetActive (true);
		CampaignSelectionUI.SetActive (true);
		campaigncrosspromo.SetActive (true);
		Campaigncamera.SetActive (true);
		videomanager.SetActive (false);

	}
	public void DailyChallenge(){
		ratingoff ();
		DailyChallengeUI.SetActive (true);
		Displaywrestler.SetActive (false);
		settings.SetActive (false);
		Loading.SetActive (false);
		Inapps.SetActive (false);
		gamemode = GameMode.DailyChallenge;
		currentstate = CurrentState.DailychallenegeSelection;
		// With gamemode already DailyChallenge, enemycampaign stores a random CampaignEnemy from 0
		// to 9 here.
		PlayerCampaigns ();
		enemycampaign ();
		audiosources [0].clip = wrestlerselectionsound;
		audiosources[0].Play ();
		audiosources [1].enabled = false;
		MainMenuUI.SetActive (false);
		crossads.SetActive (false);
		Wrestlerselect.SetActive (false);
		WrestlerSelectionUI.SetActive (false);
		dustparticles.SetActive (false);
		camerawrestler.SetActive (false);
		WSUI.SetActive (false);
		LevelSelection.SetActive (false);
		LevelSelectionUI.SetActive (false);
		CampaignSelection.SetActive (true);
		campaigncrosspromo.SetActive (true);
		// Reuses the campaign scenery and camera but keeps the campaign panel hidden;
		// DailyChallengeUI takes its place.
		CampaignSelectionUI.SetActive (false);
		Campaigncamera.SetActive (true);
		videomanager.SetActive (false);

	}
	/// <summary>
	/// Shows the in-app panel and resets gamemode to None and currentstate to menu; continueButton
	/// calls this before it requests the rematch.
	/// </summary>
	public void InApp(){
		ratingoff ();
		DailyChallengeUI.SetActive (false);
		Displaywrestler.SetActive (false);
		settings.SetActive (false);
		Loading.SetActive (false);
		Inapps.SetActive (true);
		LevelCompleteUI.SetActive (false);
		gamemode = GameMode.None;
		currentstate = CurrentState.menu;
		MainMenuUI.SetActive (false);
		crossads.SetActive (false);
		Wrestlerselect.SetActive (false);
		WrestlerSelectionUI.SetActive (false);
		dustparticles.SetActive (false);
		camerawrestler.SetActive (false);
		WSUI.SetActive (false);
		LevelSelection.SetActive (false);
		LevelSelectionUI.SetActive (false);
		CampaignSelection.SetActive (false);
		campaigncrosspromo.SetActive (false);
		CampaignSelectionUI.SetActive (false);
		Campaigncamera.SetActive (false);
		videomanager.SetActive (false);

	}
//Cutscene related functions
	public void playerdance(){
		videomanager.SetActive (false);
		Displaywrestler.SetActive (false);
		DailyChallengeUI.SetActive (false);
		// Holds the ticket timer at 10 during the intro; gamemanagersetup later replaces it with a
		// random value.
		gamemanager.GetComponent<GameManager> ().MaxTicketTimer = 10f;
		settings.SetActive (false);
		Inapps.SetActive (false);
		CameraControl.GetComponent<FreeCameraLook> ().enabled = true;
		CameraControl.GetComponent<rotatearound> ().enabled = false;
		Playerentranceenabled ();
		Enemyentranceenabled ();
		// Reads EnemySelected, so FightLoading must have stored it before this runs.
		LevelResultPlayers ();
		LRplayer.GetComponent<TweenPosition> ().enabled = true;
		LREnemy.GetComponent<TweenPosition> ().enabled = true;
		// Activates the chosen fighters and marks the player's movement as matchover while the
		// cutscenes play.
		playerobject.GetComponent<PlayerSelected>().playerEnabled();
		playerobject.GetComponent<CharacterMovement> ().matchover = true;
		Enemyobject.GetComponent<EnemySelected> ().EnemyEnabled ();
		currentstate = CurrentState.gameplay;
		audiosources [0].clip = gameplaysound;
		audiosources [0].Play ();
		// Enables the second music source, which every menu method disables.
		audiosources [1].enabled = true;
		MainMenuUI.SetActive (false);
		crossads.SetActive (false);
		Wrestlerselect.SetActive (false);
		WrestlerSelectionUI.SetActive (false);
		dustparticles.SetActive (false);
		camerawrestler.SetActive (false);
		WSUI.SetActive (false);
		LevelSelection.SetActive (false);
		LevelSelectionUI.SetActive (false);
		CampaignSelection.SetActive (false);
		campaigncrosspromo.SetActive (false);
		CampaignSelectionUI.SetActive (false);
		Campaigncamera.SetActive (false);
		Gameplayobjectenabled ();
		RenderSettings.fog = false;
		cutscene1.SetActive (true);
		cutscene2.SetActive (false);
		cutscene3.SetActive (false);
		cutscene4.SetActive (false);
		match.SetActive (false);
		CF.SetActive (false);
		healthbars.SetActive (false);
		// Places both fighters at their start markers before the first cutscene.
		playerobject.transform.position = playerpos.transform.position;
		Enemyobject.transform.position = enemypos.transform.position;
		// The Invoke chain calls methods by their string names, so renaming playerwalk,
		// opponentdance, opponentwalk, Matchstart, gamemanagersetup or restartsound stops the
		// chain without a compile error.
		Invoke ("playerwalk",3f);
	}
	private void playerwalk(){
		// Moves the cage to its marker; Matchstart repeats this move before the cage animation
		// plays.
		cagewrestling.transform.position = cageposition.transform.position;
		DailyChallengeUI.SetActive (false);
		cutscene1.SetActive (false);
		cutscene2.SetActive (true);
		cutscene3.SetActive (false);
		cutscene4.SetActive (false);
		match.SetActive (false);
		CF.SetActive (false);
		healthbars.SetActive (false);
		Invoke ("opponentdance",5f);
	}
	private void opponentdance(){
		DailyChallengeUI.SetActive (false);
		cutscene1.SetActive (false);
		cutscene2.SetActive (false);
		cutscene3.SetActive (true);
		cutscene4.SetActive (false);
		match.SetActive (false);
		CF.SetActive (false);
		healthbars.SetActive (false);
		Invoke ("opponentwalk",3f);
	}
	private void opponentwalk(){
		cutscene1.SetActive (false);
		cutscene2.SetActive (false);
		cutscene3.SetActive (false);
		cutscene4.SetActive (true);
		match.SetActive (false);
		CF.SetActive (false);
		healthbars.SetActive (false);
		Invoke ("Matchstart",5f);
	}
	/// <summary>
	/// Ends the intro: it starts the cage animation, respawns the chair and ladder, shows the match
	/// UI and health bars, lowers both music sources to 0.2 and rings the bell.
	/// </summary>
	private void Matchstart(){
		cagewrestling.transform.position = cageposition.transform.position;
		cagewrestling.GetComponent<Animator> ().enabled = true;
		cagewrestling.GetComponent<Animator> ().Play ("cagework");
		// Tools destroys the previous chair and ladder before it instantiates new ones.
		Tools ();
		Invoke ("gamemanagersetup",10f);
		cutscene1.SetActive (false);
		cutscene2.SetActive (false);
		cutscene3.SetActive (false);
		cutscene4.SetActive (false);
		match.SetActive (true);
		CF.SetActive (true);
		healthbars.SetActive (true);
		// This local array hides the field of the same name but reads the same BGM components.
		AudioSource[] audiosources = BGM.GetComponents<AudioSource> ();
		audiosources[0].volume = 0.2f;
		audiosources[1].volume = 0.2f;
		bellaudiosource.clip = bellsound;
		bellaudiosource.Play ();
		Invoke ("restartsound",3f);
	}
	/// <summary>
	/// Sets both music sources to 0.2 again three seconds after the bell.
	/// </summary>
	private void restartsound(){
		AudioSource[] audiosources = BGM.GetComponents<AudioSource> ();
		audiosources[0].volume = 0.2f;
		audiosources[1].volume = 0.2f;
	}
	//PlayerSelection
	public void playerselection(){
		foreach (GameObject go in Wrestlers) {
			go.SetActive (false);
		}
		foreach (GameObject go in Playstats) {
			go.SetActive (false);
		}
		foreach (GameObject go in pricesUI) {
			go.SetActive (false);
		}
		Wrestlers [fighterscount].SetActive (true);
		Playstats [fighterscount].SetActive (true);
		pricesUI [fighterscount].SetActive (true);
	}
	//levelselection
	public void levelselect(){
		// If the selected level is above the highest level reached by the current player, the
		// GamePlayExample unlock flow runs. Example: HighestLevel2 = 3 with SelectedLevel 5 calls
		// unlocklevels, while SelectedLevel 3 does nothing. Then only LevelUI[levelcount] stays
		// visible.
		if (PlayerPrefs.GetInt ("SelectedLevel") <= PlayerPrefs.GetInt ("HighestLevel" + PlayerPrefs.GetInt("selectedplayer"))) {
		} else {
			GetComponent<GamePlayExample> ().unlocklevels ();
		}
		foreach (GameObject go in LevelUI) {
			go.SetActive (false);
		}

		LevelUI [levelcount].SetActive (true);
	}

	//selection of player
	public void playerselected(){
		foreach (GameObject go in Wrestlers) {
			go.SetActive (false);
		}

		Wrestlers [PlayerPrefs.GetInt("selectedplayer")].SetActive (true);
	}
	//tools
	public void Gameplayobjectenabled(){
		// Null entries in GamePlayObjects are skipped here.
		foreach (GameObject go in GamePlayObjects) {
			if (go != null) {
				go.SetActive (true);
			}
		}
	}
	public void Gameplayobjectdisabled(){
		foreach (GameObject go in GamePlayObjects) {
			go.SetActive (false);
		}
	}
	/// <summary>
	/// Shows only the selected player's entrance and walking objects, then restarts the walk's
	/// movementscript after activation.
	/// </summary>
	public void Playerentranceenabled(){
		foreach (GameObject go in playerentrance) {
			go.SetActive (false);
		}
		foreach (GameObject go in playerwalking) {
			go.SetActive (false);
		}
		playerentrance[PlayerPrefs.GetInt ("selectedplayer")].SetActive (true);
		playerwalking [PlayerPrefs.GetInt ("selectedplayer")].SetActive (true);
		playerwalking [PlayerPrefs.GetInt ("selectedplayer")].GetComponent<movementscript> ().restart ();
		Debug.Log ( "selectedplayer" + PlayerPrefs.GetInt ("selectedplayer"));
	}
	/// <summary>
	/// Shows the result-screen models for the stored enemy and player indices.
	/// </summary>
	public void LevelResultPlayers(){
		foreach (GameObject go in LevelResultEnemy) {
			go.SetActive (false);
		}
		foreach (GameObject go in LevelResultplayer) {
			go.SetActive (false);
		}
		LevelResultEnemy [PlayerPrefs.GetInt ("EnemySelected")].SetActive (true);
		LevelResultplayer [PlayerPrefs.GetInt ("selectedplayer")].SetActive (true);
	}
	/// <summary>
	/// Same as Playerentranceenabled, but for the EnemySelected index.
	/// </summary>
	public void Enemyentranceenabled(){
		foreach (GameObject go in enemyentrance) {
			go.SetActive (false);
		}
		foreach (GameObject go in enemywalking) {
			go.SetActive (false);
		}
		enemyentrance[PlayerPrefs.GetInt ("EnemySelected")].SetActive (true);
		enemywalking [PlayerPrefs.GetInt ("EnemySelected")].SetActive (true);
		enemywalking [PlayerPrefs.GetInt ("EnemySelected")].GetComponent<movementscript> ().restart ();
	}
	//if wins or loss
	public void LevelComplete(){
		unlock50offenable ();
		// FindGameObjectWithTag returns null when no object carries the tag, so the scene needs an
		// object tagged "ads" with this component, or this line throws.
		GameObject.FindGameObjectWithTag ("ads").GetComponent<AndroidAdMobBannerInterstitial> ().ShowBanner ();
		cutscene1.SetActive (false);
		cutscene2.SetActive (false);
		cutscene3.SetActive (false);
		cutscene4.SetActive (false);
		match.SetActive (false);
		CF.SetActive (false);
		Debug.Log ("lcUI");
		healthbars.SetActive (false);
		LevelCompleteUI.SetActive (true);
		if (gamemode == GameMode.Campaign) {
			PlayerPrefs.SetInt ("CurrentLevelCoins", 1000);
		} else if (gamemode == GameMode.Tournment) {
			PlayerPrefs.SetInt ("CurrentLevelCoins", levelcoins [PlayerPrefs.GetInt ("SelectedLevel")]);
			levelname = "HighestLevel" + PlayerPrefs.GetInt ("selectedplayer");
			if (PlayerPrefs.GetInt ("SelectedLevel") >= PlayerPrefs.GetInt (levelname)) {
				PlayerPrefs.SetInt (levelname, PlayerPrefs.GetInt ("SelectedLevel") + 1);
			}
		} else if (gamemode == GameMode.DailyChallenge) {
			PlayerPrefs.SetInt ("CurrentLevelCoins", 1000);
		}
		PlayerPrefs.SetInt ("Matcheswin", PlayerPrefs.GetInt ("Matcheswin") + 1);
		int score = PlayerPrefs.GetInt ("Matcheswin");

		GooglePlayManager.Instance.SubmitScoreById (LEADERBOARD_ID, score);

		// Adds whatever CurrentLevelCoins now holds; with gamemode None, that is the value stored
		// by an earlier win.
		PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") + PlayerPrefs.GetInt ("CurrentLevelCoins"));
		WinText.SetActive (true);
		Losetext.SetActive (false);
	}
	/// <summary>
	/// Loss screen. It grants no coins and no progress, and replays the knockout scale tween with a
	/// one-second delay before the lose text shows.
	/// </summary>
	public void LevelFailed(){
		unlock50offenable ();
		GameObject.FindGameObjectWithTag ("ads").GetComponent<AndroidAdMobBannerInterstitial> ().ShowBanner ();
		cutscene1.SetActive (false);
		cutscene2.SetActive (false);
		cutscene3.SetActive (false);
		cutscene4.SetActive (false);
		match.SetActive (false);
		CF.SetActive (false);
		Debug.Log ("lfUI");
		healthbars.SetActive (false);
		LevelCompleteUI.SetActive (true);
		WinText.SetActive (false);
		Losetext.GetComponent<knockoutScript> ().knockout.GetComponent<TweenScale> ().enabled = true;
		Losetext.GetComponent<knockoutScript> ().knockout.GetComponent<TweenScale> ().delay = 1f;
		Losetext.GetComponent<knockoutScript> ().knockout.GetComponent<TweenScale> ().PlayForward ();
		Losetext.SetActive (true);

	}
	/// <summary>
	/// All three modes do the same thing; with gamemode None, nothing happens.
	/// </summary>
	public void continueButton(){
		if (gamemode == GameMode.Tournment) {
				LevelCompleteUI.SetActive (false);
				InApp();
				CharacterMovement.cm.rematch();
		} else if (gamemode == GameMode.Campaign) {
			LevelCompleteUI.SetActive (false);
			InApp();
			CharacterMovement.cm.rematch();
		} else if (gamemode == GameMode.DailyChallenge) {
			LevelCompleteUI.SetActive (false);
			InApp();
			CharacterMovement.cm.rematch();
		}
	}
	//tools
	public void Tools(){
		if (GameObject.FindGameObjectWithTag ("chair") != null) {
			Destroy (GameObject.FindGameObjectWithTag ("chair"));
		}
		if (GameObject.FindGameObjectWithTag ("Ladder") != null) {
			Destroy (GameObject.FindGameObjectWithTag ("Ladder"));
		}
		Instantiate (chair);
		Instantiate (ladder);
	}
	//CampaignMode
	public void PlayerCampaigns(){
		foreach (GameObject go in Playercampaignwrestlers) {
			go.SetActive (false);
		}
		foreach (GameObject go in PlayercampaignwrestlersBoards) {
			go.SetActive (false);
		}
		Playercampaignwrestlers [PlayerPrefs.GetInt ("selectedplayer")].SetActive (true);
		PlayercampaignwrestlersBoards [PlayerPrefs.GetInt ("selectedplayer")].SetActive (true);
	}
	/// <summary>
	/// Hides all enemy models and boards, then shows the one at CampaignEnemy. In daily challenge
	/// mode it first stores a random index; the int Random.RandomRange(0, 10) excludes 10, giving 0
	/// to 9, so the enemy arrays need at least ten entries.
	/// </summary>
	public void enemycampaign(){
		foreach (GameObject go in Enemycampaignwrestlers) {
			go.SetActive (false);
		}
		foreach (GameObject go in EnemycampaignwrestlersBoards) {
			go.SetActive (false);
		}
		if (gamemode == GameMode.DailyChallenge) {
			PlayerPrefs.SetInt ("CampaignEnemy", Random.RandomRange (0, 10));
		} else {
		}
		Enemycampaignwrestlers [PlayerPrefs.GetInt ("CampaignEnemy")].SetActive (true);
		EnemycampaignwrestlersBoards [PlayerPrefs.GetInt ("CampaignEnemy")].SetActive (true);
	}
	/// <summary>
	/// Places the winner's climbing model at the cage foot playing "climb" and its top model at the
	/// cage top in "New State"; "winner" must index both arrays.
	/// </summary>
	public void reclimbcage(){
		foreach (GameObject go in climbup) {
			go.SetActive (false);
		}
		foreach (GameObject go in climbup) {
			go.SetActive (false);
		}
		foreach (GameObject go in climbupWin) {
			go.SetActive (false);
		}
		climbup[PlayerPrefs.GetInt("winner")].transform.position=climbupposition.transform.position;
		climbupWin[PlayerPrefs.GetInt("winner")].transform.position=climbuptopposition.transform.position ;
		climbup[PlayerPrefs.GetInt("winner")].SetActive(true);
		climbup[PlayerPrefs.GetInt("winner")].GetComponent<Animator>().Play("climb");
		climbupWin [PlayerPrefs.GetInt ("winner")].SetActive (true);
		climbupWin[PlayerPrefs.GetInt("winner")].GetComponent<Animator>().Play("New State");
}
	/// <summary>
	/// Same placement as reclimbcage, but the animations are reversed: the foot model idles and the
	/// top model plays "cagetopclimb".
	/// </summary>
	public void reclimbcagetop(){
		foreach (GameObject go in climbup) {
			go.SetActive (false);
		}
		foreach (GameObject go in climbupWin) {
			go.SetActive (false);
		}
		climbup[PlayerPrefs.GetInt("winner")].transform.position=climbupposition.transform.position;
		climbupWin[PlayerPrefs.GetInt("winner")].transform.position=climbuptopposition.transform.position ;
		climbup[PlayerPrefs.GetInt("winner")].SetActive(true);
		climbup[PlayerPrefs.GetInt("winner")].GetComponent<Animator>().Play("New State");
		climbupWin [PlayerPrefs.GetInt ("winner")].SetActive (true);
		climbupWin[PlayerPrefs.GetInt("winner")].GetComponent<Animator>().Play("cagetopclimb");
}
	/// <summary>
	/// Steps to the next campaign enemy and stops at the last index. Example: with ten enemies,
	/// CampaignEnemy 9 stays 9.
	/// </summary>
	public void Next(){
		if (PlayerPrefs.GetInt ("CampaignEnemy") < Enemycampaignwrestlers.Length - 1) {
			PlayerPrefs.SetInt ("CampaignEnemy", PlayerPrefs.GetInt ("CampaignEnemy") + 1);
		}
		enemycampaign ();
	}
	/// <summary>
	/// Steps back and stops at 0.
	/// </summary>
	public void Previous(){
		if (PlayerPrefs.GetInt ("CampaignEnemy") > 0) {
			PlayerPrefs.SetInt ("CampaignEnemy", PlayerPrefs.GetInt ("CampaignEnemy") - 1);
		}
		enemycampaign ();
	}
	/// <summary>
	/// Shows the loading screen and banner, then waits five seconds before FightLoading runs.
	/// </summary>
	public void Fight(){
		Loading.SetActive (true);
		GameObject.FindGameObjectWithTag ("ads").GetComponent<AndroidAdMobBannerInterstitial> ().ShowBanner ();
		Invoke ("FightLoading",5f);

	}
	/// <summary>
	/// Copies the browsed CampaignEnemy into EnemySelected, the key that the entrance and result
	/// methods read, then starts the intro.
	/// </summary>
	public void FightLoading(){
		Loading.SetActive (false);
		PlayerPrefs.SetInt ("EnemySelected", PlayerPrefs.GetInt ("CampaignEnemy"));
		playerdance ();
	}
	public void loadingon(){
		GameObject.FindGameObjectWithTag ("ads").GetComponent<AndroidAdMobBannerInterstitial> ().ShowBanner ();
		Loading.SetActive (true);
	}
	public void loadingoff(){
		Loading.SetActive (false);
	}
	/// <summary>
	/// The int overload excludes the upper bound, so the timer becomes 3, 4 or 5.
	/// </summary>
	public void gamemanagersetup(){
		gamemanager.GetComponent<GameManager> ().MaxTicketTimer =  Random.RandomRange(3,6);
	}
	public void DonthaveCoins(){
		GetComponent<GamePlayExample> ().Boost ();
	}
	public void DHC(){
	}
	/// <summary>
	/// Loads the leaderboards before it opens the one named by LEADERBOARD_ID.
	/// </summary>
	public void showleaderboards(){
		GooglePlayManager.Instance.LoadLeaderBoards();
		GooglePlayManager.Instance.ShowLeaderBoardById(LEADERBOARD_ID);
	}
	/// <summary>
	/// Hides the more-games indicator for 120 seconds after it opens the store page.
	/// </summary>
	public void moregames(){
		Application.OpenURL ("https://play.google.com/store/apps/developer?id=ExampleStudio");
		moregamesindcator.SetActive (false);
		Invoke ("indicatorEnable", 120f);
	}
	public void rategame(){
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.cagegame");
	}
	public void indicatorEnable(){
		moregamesindcator.SetActive (true);
	}
	public void ratingon(){
		rating.SetActive (true);
	}
	public void ratingoff(){
		rating.SetActive (false);
	}
	public void unlocklevels(){
		GetComponent<GamePlayExample> ().unlocklevels ();
	}
	public void Fblike(){
		Application.OpenURL ("https://www.facebook.com/examplestudio/");
	}
	/// <summary>
	/// When MTSReadXML.ratingpop is the string "true", popupcheck chooses between the rating prompt
	/// and the unlock popup; otherwise the unlock popup shows directly. wrestlercamera depth drops
	/// to 0.9 while the popup is open.
	/// </summary>
	public void unlockwrestlerspopupenable(){
		unlockratewrestlerpopup.SetActive (true);
		if (MTSReadXML.ratingpop == "true") {
			popupcheck ();
		} else {
			ratestarpopup.SetActive (false);
			unlockwrestlerspopup.SetActive (true);
		}
		wrestlercamera.GetComponent<Camera> ().depth = 0.9f;
	}
	public void unlockwrestlerspopupdiable(){
		unlockratewrestlerpopup.SetActive (false);
		wrestlercamera.GetComponent<Camera> ().depth = 2f;
	}
	public void unlocklevelspopupenable(){
		tournmentcamera.GetComponent<Camera> ().depth = 0.9f;
		unlocklevelspopup.SetActive (true);
	}
	public void unlocklevelspopupdiable(){
		tournmentcamera.GetComponent<Camera> ().depth = 2f;
		unlocklevelspopup.SetActive (false);
	}
	/// <summary>
	/// The cross-promo ads are hidden while the offer is shown and restored when it closes.
	/// </summary>
	public void unlock50offenable(){
		unlock50off.SetActive (true);
		crossads.SetActive (false);
	}
	public void unlock50offdiable(){
		unlock50off.SetActive (false);
		crossads.SetActive (true);
	}
	/// <summary>
	/// The int Random.Range(0, 50) returns 0 to 49, and 25 of those are even, so this returns true
	/// half the time.
	/// </summary>
	public bool checkpopupdisplay(){
		if (Random.Range (0, 50) % 2 == 0) {
			return true;
		}
		return false;
	}
	/// <summary>
	/// After the game has been rated, the unlock popup replaces the rating prompt.
	/// </summary>
	public void popupcheck(){
		if (PlayerPrefs.GetInt ("AlreadyRated") == 1) {
			ratestarpopup.SetActive (false);
			unlockwrestlerspopup.SetActive (true);
		} else {
			ratestarpopup.SetActive (true);
			unlockwrestlerspopup.SetActive (false);
		}
	}
	public void popuprategame(){
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.cagegame");
	}
	/// <summary>
	/// Unlocks wrestler keys 1 to 11 and sets AlreadyRated, so later popups skip the rating prompt.
	/// </summary>
	public void ratedgame(){
		unlockratewrestlerpopup.SetActive (false);
		PlayerPrefs.SetInt ("wrestler1", 1);
		PlayerPrefs.SetInt ("wrestler2", 1);
		PlayerPrefs.SetInt ("wrestler3", 1);
		PlayerPrefs.SetInt ("wrestler4", 1);
		PlayerPrefs.SetInt ("wrestler5", 1);
		PlayerPrefs.SetInt ("wrestler6", 1);
		PlayerPrefs.SetInt ("wrestler7", 1);
		PlayerPrefs.SetInt ("wrestler8", 1);
		PlayerPrefs.SetInt ("wrestler9", 1);
		PlayerPrefs.SetInt ("wrestler10",1);
		PlayerPrefs.SetInt ("wrestler11",1);
		PlayerPrefs.SetInt ("AlreadyRated", 1);
	}
	public void watchvideobarenable(){
		watchvideobar.SetActive (true);
	}
	public void watchvideobardisable(){
		watchvideobar.SetActive (false);
	}
	/// <summary>
	/// The connectivity check only shows or hides the message; the free-coins ad call below runs
	/// whatever the result. It requires an object tagged "unityads" carrying unityadsdisplay1.
	/// </summary>
	public void watchvideo(){
		if (Application.internetReachability == NetworkReachability.ReachableViaCarrierDataNetwork || Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork) {
			checkinternet.SetActive (false);
		} else {
			checkinternetenable ();
		}
		if (PlayerPrefs.GetInt ("WatchVideo" + (fighterscount+1)) >= 0) {
			GameObject.FindGameObjectWithTag ("unityads").GetComponent<unityadsdisplay1> ().freecoins ();
		} else {

		}
	}
	/// <summary>
	/// Counts down the per-wrestler WatchVideo key and unlocks the wrestler once it reaches 0 or
	/// below. Example: WatchVideo3 = 2 takes three calls: 2 → 1, 1 → 0, then wrestler3 is set to 1.
	/// </summary>
	public void watchedvideo(){
		if (PlayerPrefs.GetInt ("WatchVideo" + (fighterscount+1)) <= 0) {
			Debug.Log ("wrestler" + (fighterscount+1));
			PlayerPrefs.SetInt ("wrestler" + (fighterscount+1), 1);
		}else{
			PlayerPrefs.SetInt ("WatchVideo" + (fighterscount+1), PlayerPrefs.GetInt ("WatchVideo" + (fighterscount+1)) - 1);
		}
	}
	public void checkinternetdisable(){
		checkinternet.SetActive (false);
	}
	/// <summary>
	/// The no-internet message hides itself after three seconds.
	/// </summary>
	public void checkinternetenable(){
		checkinternet.SetActive (true);
		Invoke ("checkinternetdisable", 3f);
	}
	/// <summary>
	/// When MTSReadXML.startbutton is "true" and AlreadyStarted is not 1, the duplicate play button
	/// shows in place of the real one; duplicateplay sets the key and refreshes.
	/// </summary>
	public void startButton(){
		if (MTSReadXML.startbutton == "true") {
			if (PlayerPrefs.GetInt ("AlreadyStarted") == 1) {
				playButton.SetActive (true);
				Dupplaybutton.SetActive (false);
			} else {
				playButton.SetActive (false);
				Dupplaybutton.SetActive (true);
			}
		} else {
			playButton.SetActive (true);
			Dupplaybutton.SetActive (false);
		}
	}
	public void duplicateplay(){
		PlayerPrefs.SetInt ("AlreadyStarted", 1);
		startButton ();
	}
}
