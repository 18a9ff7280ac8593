/*
 * Drives the cage game's screens, matches, rewards and purchases through the manager that
 * CageScene.Start returns, then checks the outcome. The checks look at which objects are active,
 * at PlayerPrefs values, and at lines printed to the console. Each test starts from cleared prefs
 * and reset statics, and from a purchase service that answers unpaid. Timed steps are checked by
 * calling Scene.Wait and comparing the scene after each total of waited seconds.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The game keeps static state, so the tests run one at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

// One test a job of shared/JOBS.md, then the rules that the jobs rest on, all through the example's scene.
public class JobTests {
	/// <summary>
	/// Receives console output, since the ad, billing, leaderboard and link calls only report by
	/// printing a line.
	/// </summary>
	private readonly StringWriter output = new StringWriter ();
	/// <summary>
	/// xUnit builds a new instance for each test, so each test gets its own manager from a newly
	/// started scene.
	/// </summary>
	private readonly MatchManagerScript mms;

	/// <summary>
	/// Clears prefs and the manager's statics before starting the scene, because that state would
	/// otherwise carry over from the previous test.
	/// </summary>
	public JobTests () {
		PlayerPrefs.DeleteAll ();
		MatchManagerScript.firsttime = false;
		MatchManagerScript.fighterscount = 0;
		MatchManagerScript.levelcount = 0;
		// Without this reset, a test that turned on paid answers would make purchases succeed in
		// the tests after it.
		InAppBilling.answerpaid = false;
		Console.SetOut (output);
		mms = CageScene.Start ();
	}

	/// <summary>
	/// activeSelf reads only each object's own flag, so an object counts as shown even when a
	/// parent is inactive.
	/// </summary>
	private static void shown (bool state, params GameObject[] objects) {
		Assert.All (objects, go => Assert.Equal (state, go.activeSelf));
	}

	/// <summary>
	/// The test expects the music object to hold two sources: index 0 plays the screen's clip, and
	/// index 1 is enabled only once a fight starts.
	/// </summary>
	private AudioSource[] bgm {
		get { return mms.BGM.GetComponents<AudioSource> (); }
	}

	/// <summary>
	/// PlayerPrefs.GetInt gives 0 for a key never set, so after the constructor's DeleteAll, unset
	/// counters read as 0.
	/// </summary>
	private static int pref (string key) {
		return PlayerPrefs.GetInt (key);
	}

	[Fact]
	public void MainMenuShowsMenuAndSelectedWrestler () {
		PlayerPrefs.SetInt ("selectedplayer", 4);
		mms.Campaign ();
		mms.MainMenu ();
		shown (true, mms.MainMenuUI, mms.crossads, mms.Displaywrestler, mms.camerawrestler, mms.dustparticles, mms.videomanager);
		shown (false, mms.CampaignSelection, mms.CampaignSelectionUI, mms.Campaigncamera, mms.Wrestlerselect, mms.LevelSelection, mms.Inapps, mms.Loading, mms.LevelCompleteUI, mms.cutscene1, mms.match);
		Assert.Same (mms.mainMenusound, bgm [0].clip);
		Assert.True (bgm [0].isPlaying);
		Assert.False (bgm [1].enabled);
		// CageScene.shown gives the indices of the active entries, so { 4 } means only the
		// selected wrestler is visible.
		Assert.Equal (new[] { 4 }, CageScene.shown (mms.Wrestlers));
	}

	[Fact]
	public void FiftyOffOfferShowsOnTheFirstStartOnly () {
		// The scene started in the constructor counts as the first start, so the offer appears
		// there; a second Start must show the cross ads instead.
		shown (true, mms.unlock50off);
		shown (false, mms.crossads);
		MatchManagerScript again = CageScene.Start ();
		shown (false, again.unlock50off);
		shown (true, again.crossads);
	}

	[Fact]
	public void PlayButtonBySettingAndFirstPlay () {
		shown (true, mms.Dupplaybutton);
		shown (false, mms.playButton);
		mms.duplicateplay ();
		Assert.Equal (1, pref ("AlreadyStarted"));
		shown (true, mms.playButton);
		shown (false, mms.Dupplaybutton);
		// With AlreadyStarted back at 0 and startbutton set to "false", MainMenu must still show
		// the real play button, so the setting decides it as well as the first play.
		PlayerPrefs.SetInt ("AlreadyStarted", 0);
		MTSReadXML.startbutton = "false";
		mms.MainMenu ();
		shown (true, mms.playButton);
		shown (false, mms.Dupplaybutton);
	}

	[Fact]
	public void WrestlerSelectionShowsWrestlerAndPopupOnCoinFlip () {
		MatchManagerScript.fighterscount = 3;
		bool opened = false, closed = false;
		// The popup depends on a random draw, so the loop retries up to 100 times and stops once
		// it has seen the popup both open and closed.
		for (int i = 0; i < 100 && !(opened && closed); i++) {
			mms.WrestlerSelection ();
			bool popup = mms.unlockratewrestlerpopup.activeSelf;
			// The wrestler camera drops to depth 0.9 while the popup is open and is at 2
			// otherwise.
			Assert.Equal (popup ? 0.9f : 2f, mms.wrestlercamera.GetComponent<Camera> ().depth);
			opened |= popup;
			closed |= !popup;
		}
		Assert.True (opened && closed);
		Assert.Equal (MatchManagerScript.CurrentState.playerselection, mms.currentstate);
		shown (true, mms.Wrestlerselect, mms.WrestlerSelectionUI, mms.WSUI);
		shown (false, mms.MainMenuUI, mms.Displaywrestler);
		Assert.Same (mms.wrestlerselectionsound, bgm [0].clip);
		Assert.Equal (new[] { 3 }, CageScene.shown (mms.Wrestlers));
		Assert.Equal (new[] { 3 }, CageScene.shown (mms.Playstats));
		Assert.Equal (new[] { 3 }, CageScene.shown (mms.pricesUI));
	}

	[Fact]
	public void UnlockPopupAsksForRatingUntilRatedWhenSettingsSaySo () {
		mms.unlockwrestlerspopupenable ();
		shown (true, mms.ratestarpopup);
		shown (false, mms.unlockwrestlerspopup);
		// Rating first, then unlocking: once AlreadyRated is 1, or ratingpop is "false", the
		// unlock popup must open in place of the rating popup.
		PlayerPrefs.SetInt ("AlreadyRated", 1);
		mms.unlockwrestlerspopupenable ();
		shown (false, mms.ratestarpopup);
		shown (true, mms.unlockwrestlerspopup);
		PlayerPrefs.SetInt ("AlreadyRated", 0);
		MTSReadXML.ratingpop = "false";
		mms.unlockwrestlerspopupenable ();
		shown (false, mms.ratestarpopup);
		shown (true, mms.unlockwrestlerspopup);
	}

	[Fact]
	public void TournamentShowsLevelSelection () {
		mms.Tournment ();
		Assert.Equal (MatchManagerScript.GameMode.Tournment, mms.gamemode);
		shown (true, mms.LevelSelection, mms.LevelSelectionUI);
		shown (false, mms.MainMenuUI, mms.camerawrestler);
		// The tournament camera depth follows the levels popup the same way: 0.9 while the popup
		// is open, 2 when it is closed.
		Assert.Equal (mms.unlocklevelspopup.activeSelf ? 0.9f : 2f, mms.tournmentcamera.GetComponent<Camera> ().depth);
		MatchManagerScript.levelcount = 2;
		mms.levelselect ();
		Assert.Equal (new[] { 2 }, CageScene.shown (mms.LevelUI));
	}

	[Fact]
	public void LockedLevelOffersTheUnlockPurchase () {
		PlayerPrefs.SetInt ("selectedplayer", 1);
		// The key's suffix is the selected player, 1. Selecting level 2, which equals the highest
		// level, must not offer a purchase; level 3, which is above it, must.
		PlayerPrefs.SetInt ("HighestLevel1", 2);
		PlayerPrefs.SetInt ("SelectedLevel", 2);
		mms.levelselect ();
		Assert.DoesNotContain ("unlocklevels", output.ToString ());
		PlayerPrefs.SetInt ("SelectedLevel", 3);
		mms.levelselect ();
		Assert.Contains ("InAppBilling: unlocklevels unpaid", output.ToString ());
		// The purchase answered unpaid, so the highest level stays at 2.
		Assert.Equal (2, pref ("HighestLevel1"));
	}

	[Fact]
	public void CampaignShowsBothFightersAndMovesThroughEnemies () {
		PlayerPrefs.SetInt ("selectedplayer", 2);
		PlayerPrefs.SetInt ("CampaignEnemy", 5);
		mms.Campaign ();
		Assert.Equal (MatchManagerScript.GameMode.Campaign, mms.gamemode);
		shown (true, mms.CampaignSelection, mms.CampaignSelectionUI, mms.campaigncrosspromo, mms.Campaigncamera);
		Assert.Equal (new[] { 2 }, CageScene.shown (mms.Playercampaignwrestlers));
		Assert.Equal (new[] { 2 }, CageScene.shown (mms.PlayercampaignwrestlersBoards));
		Assert.Equal (new[] { 5 }, CageScene.shown (mms.Enemycampaignwrestlers));
		// Enemy 5 steps to 6, then two steps back reach 4. The boards array follows the same index
		// as the wrestlers.
		mms.Next ();
		Assert.Equal (new[] { 6 }, CageScene.shown (mms.EnemycampaignwrestlersBoards));
		mms.Previous ();
		mms.Previous ();
		Assert.Equal (new[] { 4 }, CageScene.shown (mms.Enemycampaignwrestlers));
	}

	[Fact]
	public void NextAndPreviousStopAtTheEnds () {
		mms.Campaign ();
		// At index 0, Previous must leave it at 0. At the last index, Next must leave it there and
		// must still show only that enemy.
		mms.Previous ();
		Assert.Equal (0, pref ("CampaignEnemy"));
		PlayerPrefs.SetInt ("CampaignEnemy", mms.Enemycampaignwrestlers.Length - 1);
		mms.Next ();
		Assert.Equal (mms.Enemycampaignwrestlers.Length - 1, pref ("CampaignEnemy"));
		Assert.Equal (new[] { mms.Enemycampaignwrestlers.Length - 1 }, CageScene.shown (mms.Enemycampaignwrestlers));
	}

	[Fact]
	public void DailyChallengeDrawsEnemyFromZeroToNine () {
		bool[] drawn = new bool[10];
		// 300 draws must each fall within 0..9, and together they must hit all ten values.
		for (int i = 0; i < 300; i++) {
			mms.DailyChallenge ();
			int enemy = pref ("CampaignEnemy");
			Assert.InRange (enemy, 0, 9);
			Assert.Equal (new[] { enemy }, CageScene.shown (mms.Enemycampaignwrestlers));
			drawn [enemy] = true;
		}
		Assert.All (drawn, Assert.True);
		Assert.Equal (MatchManagerScript.GameMode.DailyChallenge, mms.gamemode);
		shown (true, mms.DailyChallengeUI, mms.CampaignSelection, mms.Campaigncamera);
		shown (false, mms.CampaignSelectionUI);
	}

	[Fact]
	public void FightPlaysTheEntranceThenStartsTheMatch () {
		PlayerPrefs.SetInt ("selectedplayer", 1);
		PlayerPrefs.SetInt ("CampaignEnemy", 3);
		mms.Campaign ();
		GameObject walker = mms.playerwalking [1];
		Vector3 start = walker.transform.position;
		// Moving the walker away shows that starting the fight puts it back at its start position.
		walker.transform.position = new Vector3 (0f, 0f, 50f);
		GameManager ai = mms.gamemanager.GetComponent<GameManager> ();
		mms.Fight ();
		shown (true, mms.Loading);
		Assert.Contains ("AdMob: banner shown", output.ToString ());
		// Fight is at time 0. The Loading screen closes by 5 s. Cutscene 2 replaces cutscene 1 by
		// 8 s, and the cage is moved to its mark by then.
		Scene.Wait (5f);
		shown (false, mms.Loading, mms.MainMenuUI, mms.CampaignSelection);
		Assert.Equal (3, pref ("EnemySelected"));
		shown (true, mms.cutscene1);
		shown (true, mms.GamePlayObjects);
		Assert.False (RenderSettings.fog);
		Assert.True (mms.CameraControl.GetComponent<FreeCameraLook> ().enabled);
		Assert.False (mms.CameraControl.GetComponent<rotatearound> ().enabled);
		Assert.True (mms.LRplayer.GetComponent<TweenPosition> ().enabled && mms.LREnemy.GetComponent<TweenPosition> ().enabled);
		Assert.Equal (new[] { 1 }, CageScene.shown (mms.playerentrance));
		Assert.Equal (new[] { 1 }, CageScene.shown (mms.LevelResultplayer));
		Assert.Equal (new[] { 3 }, CageScene.shown (mms.enemywalking));
		Assert.Equal (new[] { 3 }, CageScene.shown (mms.LevelResultEnemy));
		Assert.Equal (new[] { 1 }, CageScene.shown (mms.playerobject.GetComponent<PlayerSelected> ().players));
		Assert.Equal (new[] { 3 }, CageScene.shown (mms.Enemyobject.GetComponent<EnemySelected> ().enemies));
		Assert.Equal (start, walker.transform.position);
		Assert.True (mms.playerobject.GetComponent<CharacterMovement> ().matchover);
		Assert.Equal (10f, ai.MaxTicketTimer);
		Assert.Same (mms.gameplaysound, bgm [0].clip);
		Assert.True (bgm [1].enabled);
		Scene.Wait (3f);
		shown (false, mms.cutscene1);
		shown (true, mms.cutscene2);
		Assert.Equal (mms.cageposition.transform.position, mms.cagewrestling.transform.position);
		// After the entrance starts, the walker must have moved forward in z from its start
		// position.
		Assert.True (walker.transform.position.z > start.z);
		// The next cutscenes open at 13 s and 16 s. The match object is hidden at 20.5 s and shown
		// again at 21 s.
		Scene.Wait (5f);
		shown (true, mms.cutscene3);
		Scene.Wait (3f);
		shown (true, mms.cutscene4);
		Scene.Wait (4.5f);
		shown (false, mms.match);
		Scene.Wait (0.5f);
		shown (false, mms.cutscene4);
		shown (true, mms.match, mms.CF, mms.healthbars);
		Animator cage = mms.cagewrestling.GetComponent<Animator> ();
		Assert.True (cage.enabled && cage.GetCurrentAnimatorStateInfo (0).IsName ("cagework"));
		Assert.Same (mms.bellsound, mms.bellaudiosource.clip);
		Assert.True (mms.bellaudiosource.isPlaying);
		// At the bell, the music volume is 0.2.
		Assert.Equal (0.2f, bgm [0].volume);
		// At 30.5 s the AI wait is still 10. By 31 s it must be between 3 and 5.
		Scene.Wait (9.5f);
		Assert.Equal (10f, ai.MaxTicketTimer);
		Scene.Wait (0.5f);
		Assert.InRange (ai.MaxTicketTimer, 3f, 5f);
	}

	[Fact]
	public void EveryMatchLeavesOneChairAndOneLadder () {
		mms.Campaign ();
		for (int match = 0; match < 2; match++) {
			mms.Fight ();
			// Each match is waited out for 21 s, which is when the fight begins. Two matches must
			// still leave one chair and one ladder, not one set per match.
			Scene.Wait (21f);
		}
		Assert.Single (Scene.objects, go => go.tag == "chair");
		Assert.Single (Scene.objects, go => go.tag == "Ladder");
	}

	[Fact]
	public void WinShowsResultAndPaysCampaignAndDailyChallengeCoins () {
		mms.Campaign ();
		mms.LevelComplete ();
		shown (true, mms.LevelCompleteUI, mms.WinText, mms.unlock50off);
		shown (false, mms.Losetext, mms.cutscene1, mms.match, mms.healthbars);
		Assert.Contains ("AdMob: banner shown", output.ToString ());
		// A campaign win pays 1000 coins and a daily-challenge win pays 1000 more, so the total is
		// 2000. Each win adds one to Matcheswin.
		Assert.Equal (1000, pref ("TotalCoins"));
		Assert.Equal (1, pref ("Matcheswin"));
		mms.DailyChallenge ();
		mms.LevelComplete ();
		Assert.Equal (2000, pref ("TotalCoins"));
		Assert.Equal (2, pref ("Matcheswin"));
	}

	[Fact]
	public void TournamentWinPaysLevelCoinsAndRaisesOnlyTheHighestLevel () {
		mms.Tournment ();
		// selectedplayer is never set, so it reads 0 and the key is HighestLevel0. Winning level 2
		// below the highest pays 300 and leaves 4; winning level 4 raises it to 5.
		PlayerPrefs.SetInt ("HighestLevel0", 4);
		PlayerPrefs.SetInt ("SelectedLevel", 2);
		mms.LevelComplete ();
		Assert.Equal (300, pref ("CurrentLevelCoins"));
		Assert.Equal (4, pref ("HighestLevel0"));
		PlayerPrefs.SetInt ("SelectedLevel", 4);
		mms.LevelComplete ();
		Assert.Equal (5, pref ("HighestLevel0"));
		// The total of 800 is 300 from the first win plus 500 from the win at level 4.
		Assert.Equal (800, pref ("TotalCoins"));
	}

	[Fact]
	public void LossShowsKnockoutWithoutCoins () {
		mms.Campaign ();
		mms.LevelFailed ();
		shown (true, mms.LevelCompleteUI, mms.Losetext);
		shown (false, mms.WinText, mms.match);
		TweenScale knockout = mms.Losetext.GetComponent<knockoutScript> ().knockout.GetComponent<TweenScale> ();
		Assert.True (knockout.enabled && knockout.playedforward);
		// The knockout tween must be enabled and played forward with a 1 s delay. A loss pays no
		// coins.
		Assert.Equal (1f, knockout.delay);
		Assert.Equal (0, pref ("TotalCoins"));
	}

	[Fact]
	public void ContinueOpensTheStoreAndResetsTheFightInEachMode () {
		// The same continue path must open the store and hide the fight objects whether the mode
		// is tournament, campaign or daily challenge.
		foreach (Action mode in new Action[] { mms.Tournment, mms.Campaign, mms.DailyChallenge }) {
			mode ();
			mms.Gameplayobjectenabled ();
			mms.LevelComplete ();
			mms.continueButton ();
			shown (true, mms.Inapps);
			shown (false, mms.LevelCompleteUI);
			shown (false, mms.GamePlayObjects);
		}
	}

	[Fact]
	public void ClimbShowsTheWinnersClimbers () {
		PlayerPrefs.SetInt ("winner", 2);
		mms.reclimbcage ();
		Assert.Equal (new[] { 2 }, CageScene.shown (mms.climbup));
		Assert.Equal (new[] { 2 }, CageScene.shown (mms.climbupWin));
		// Only the winner's pair, index 2, is shown. The lower climber starts at the climb point
		// in "climb", and the upper one waits at the top in "New State". reclimbcagetop then swaps
		// the two states.
		Assert.Equal (mms.climbupposition.transform.position, mms.climbup [2].transform.position);
		Assert.Equal (mms.climbuptopposition.transform.position, mms.climbupWin [2].transform.position);
		Assert.True (mms.climbup [2].GetComponent<Animator> ().GetCurrentAnimatorStateInfo (0).IsName ("climb"));
		Assert.True (mms.climbupWin [2].GetComponent<Animator> ().GetCurrentAnimatorStateInfo (0).IsName ("New State"));
		mms.reclimbcagetop ();
		Assert.True (mms.climbup [2].GetComponent<Animator> ().GetCurrentAnimatorStateInfo (0).IsName ("New State"));
		Assert.True (mms.climbupWin [2].GetComponent<Animator> ().GetCurrentAnimatorStateInfo (0).IsName ("cagetopclimb"));
	}

	[Fact]
	public void StoreShowsAndUnpaidPurchasesChangeNothing () {
		mms.Campaign ();
		mms.InApp ();
		shown (true, mms.Inapps);
		shown (false, mms.CampaignSelection, mms.Campaigncamera, mms.MainMenuUI, mms.LevelCompleteUI);
		// Opening the store clears the game mode to None.
		Assert.Equal (MatchManagerScript.GameMode.None, mms.gamemode);
		mms.DonthaveCoins ();
		mms.unlocklevels ();
		// Both purchases answer unpaid, so coins stay at 0 and levels stay locked.
		Assert.Contains ("InAppBilling: boost unpaid", output.ToString ());
		Assert.Equal (0, pref ("TotalCoins"));
		Assert.Equal (0, pref ("HighestLevel0"));
	}

	[Fact]
	public void PaidPurchasesAddCoinsAndOpenEveryLevel () {
		InAppBilling.answerpaid = true;
		mms.DonthaveCoins ();
		mms.unlocklevels ();
		Assert.Equal (5000, pref ("TotalCoins"));
		// A paid unlock sets every wrestler's highest level to the last index of levelcoins.
		for (int n = 0; n < mms.Wrestlers.Length; n++) {
			Assert.Equal (mms.levelcoins.Length - 1, pref ("HighestLevel" + n));
		}
	}

	[Fact]
	public void RatingOpensStoreAndRatedGameUnlocksWrestlers () {
		mms.ratingon ();
		shown (true, mms.rating);
		mms.ratingoff ();
		shown (false, mms.rating);
		mms.rategame ();
		Assert.Contains ("OpenURL https://play.google.com/store/apps/details?id=com.example.cagegame", output.ToString ());
		// Rating from the open unlock popup closes it and sets wrestler1 through wrestler11 to 1.
		mms.unlockwrestlerspopupenable ();
		mms.ratedgame ();
		shown (false, mms.unlockratewrestlerpopup);
		for (int n = 1; n <= 11; n++) {
			Assert.Equal (1, pref ("wrestler" + n));
		}
		Assert.Equal (1, pref ("AlreadyRated"));
	}

	[Fact]
	public void WatchedVideosCountDownToTheUnlock () {
		mms.checkinternetenable ();
		shown (true, mms.checkinternet);
		// The no-internet notice closes by itself after 3 s.
		Scene.Wait (3f);
		shown (false, mms.checkinternet);
		mms.watchvideobarenable ();
		shown (true, mms.watchvideobar);
		mms.watchvideobardisable ();
		shown (false, mms.watchvideobar);
		// With fighterscount at 1, the keys in use end in 2. A count of 1 drops to 0 without an
		// unlock, and the next video at 0 unlocks the wrestler; a count of -1 unlocks nothing.
		MatchManagerScript.fighterscount = 1;
		PlayerPrefs.SetInt ("WatchVideo2", 1);
		mms.watchvideo ();
		Assert.Equal (0, pref ("WatchVideo2"));
		Assert.Equal (0, pref ("wrestler2"));
		mms.watchvideo ();
		Assert.Equal (1, pref ("wrestler2"));
		PlayerPrefs.SetInt ("wrestler2", 0);
		PlayerPrefs.SetInt ("WatchVideo2", -1);
		mms.watchvideo ();
		Assert.Equal (0, pref ("wrestler2"));
	}

	[Fact]
	public void LeaderboardShowsTheSubmittedWins () {
		// 41 earlier wins plus this one gives 42, and the board must show 42 as its best.
		PlayerPrefs.SetInt ("Matcheswin", 41);
		mms.Campaign ();
		mms.LevelComplete ();
		mms.showleaderboards ();
		Assert.Contains ("GooglePlayManager: leaderboard YOUR_LEADERBOARD_ID best 42", output.ToString ());
	}

	[Fact]
	public void LinksOpenAndMoreGamesIndicatorComesBack () {
		mms.moregames ();
		Assert.Contains ("OpenURL https://play.google.com/store/apps/developer?id=ExampleStudio", output.ToString ());
		// After the link opens, the indicator stays hidden at 119 s and returns at 120 s.
		shown (false, mms.moregamesindcator);
		Scene.Wait (119f);
		shown (false, mms.moregamesindcator);
		Scene.Wait (1f);
		shown (true, mms.moregamesindcator);
		mms.Fblike ();
		Assert.Contains ("OpenURL https://www.facebook.com/examplestudio/", output.ToString ());
	}

	[Fact]
	public void PopupsAndLoadingOpenAndClose () {
		Camera wrestlercamera = mms.wrestlercamera.GetComponent<Camera> ();
		Camera tournmentcamera = mms.tournmentcamera.GetComponent<Camera> ();
		mms.unlockwrestlerspopupenable ();
		shown (true, mms.unlockratewrestlerpopup);
		Assert.Equal (0.9f, wrestlercamera.depth);
		mms.unlockwrestlerspopupdiable ();
		shown (false, mms.unlockratewrestlerpopup);
		Assert.Equal (2f, wrestlercamera.depth);
		mms.unlocklevelspopupenable ();
		shown (true, mms.unlocklevelspopup);
		Assert.Equal (0.9f, tournmentcamera.depth);
		mms.unlocklevelspopupdiable ();
		shown (false, mms.unlocklevelspopup);
		Assert.Equal (2f, tournmentcamera.depth);
		// The 50%-off offer and the cross ads are never shown together; each toggle hides the
		// other one.
		mms.unlock50offdiable ();
		shown (false, mms.unlock50off);
		shown (true, mms.crossads);
		mms.unlock50offenable ();
		shown (true, mms.unlock50off);
		shown (false, mms.crossads);
		// Showing Loading also shows the banner ad.
		mms.loadingon ();
		shown (true, mms.Loading);
		Assert.Contains ("AdMob: banner shown", output.ToString ());
		mms.loadingoff ();
		shown (false, mms.Loading);
	}
}
