// One test a job of ../shared/JOBS.md, then the rules they rest on; each boots the game afresh through the first scene
// and plays it as the example does. The engine's state is static, so the tests run one at a time.
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

public class JobTests {
	const string NoAds = "com.real.robot.transport.noads", UnlockLevels = "com.real.robot.transport.unlocklevels";

	/// <summary>
	/// Loading.LevelName is a static of the game's own script that Engine.Start does not clear, so
	/// it is reset here to stop one test's level from leaking into the next.
	/// </summary>
	static void Boot () {
		Loading.LevelName = null;
		Engine.Start ();
	}

	static void PlayLevel1 () {
		Boot ();
		Engine.Run (1);
		Go ("MenuPlay", "LevelSelection");
		Go ("Level1", "MainLevel");
	}

	// A screen-changing button: the screen opens through Loading.
	static void Go (string button, string scene) {
		// Press runs the handler at once, but LoadScene only sets Engine.Pending. Run(0.1f) gives
		// 5 frames (0.1 / 0.02), in which Loading must open and then hand over. TakeLast(2) fails
		// if Loading is skipped or another scene follows the target.
		Engine.Press (button);
		Engine.Run (0.1f);
		Assert.Equal (new[] { "[Scene] Loading", "[Scene] " + scene }, Engine.Log.Where (l => l.StartsWith ("[Scene]")).TakeLast (2));
	}

	/// <summary>
	/// Counts whole-line matches in Engine.Log, which only Engine.Start clears, so a count covers
	/// everything since the last Boot.
	/// </summary>
	static int Said (string line) { return Engine.Log.Count (l => l == line); }

	/// <summary>
	/// GameObject.Find skips inactive objects, so this throws a NullReferenceException when the
	/// object is hidden or gone; only x is read.
	/// </summary>
	static float Scale (string name) { return GameObject.Find (name).transform.localScale.x; }

	[Fact]
	public void BootKeepsConfigsRequestsAnAdAndOpensTheMenu () {
		Boot ();
		Engine.Run (0.3f);
		Assert.Equal (1, PlayerPrefs.GetInt ("isFirstTimeLaunch"));
		Assert.Equal (1, Said ("[AdMob] interstitial requested"));
		Assert.Equal ("Boot", Engine.Scene);
		Engine.Run (0.3f);
		Assert.Equal ("Menu", Engine.Scene);
		// GameConfigs outlives the switch to Menu only because Frame keeps objects marked kept
		// when it clears a scene.
		Assert.NotNull (GameObject.Find ("GameConfigs"));
	}

	[Fact]
	public void LoadingOpensItsLevelNameOrElseTheMenu () {
		Boot ();
		Engine.Run (1);
		Go ("Store", "Store");
		Loading.LevelName = null;
		SceneManager.LoadScene ("Loading");
		Engine.Run (0.1f);
		Assert.Equal ("Menu", Engine.Scene);
	}

	[Fact]
	public void MenuAnimatesInThenAsksForAnAd () {
		Boot ();
		Engine.Run (0.5f);
		Assert.Equal (500, GameObject.Find ("Title").transform.localPosition.y);
		Assert.Equal (0, Scale ("PlayBtn"));
		// This adds 90 more frames, 2.3 seconds in all; the stub's tweens end exactly on their
		// target, so exact Vector3 equality holds.
		Engine.Run (1.8f);
		Assert.Equal (new Vector3 (0, 150, 0), GameObject.Find ("Title").transform.localPosition);
		Assert.Equal (new Vector3 (1, 1, 1), GameObject.Find ("PlayBtn").transform.localScale);
		Assert.Equal (new Vector3 (1, 1, 1), GameObject.Find ("MoreBtn").transform.localScale);
		Assert.Equal (1, Said ("in  Show ad..."));
	}

	[Fact]
	public void ShowAdSkipsTheFirstLaunchAndNoAdsElseShowsAnInterstitialOrAVideo () {
		Boot ();
		Engine.Run (2.1f);
		Assert.Equal (2, PlayerPrefs.GetInt ("isFirstTimeLaunch"));
		Engine.Press ("ShowAd");
		Engine.Press ("ShowAd");
		Assert.Equal (1, Said ("[AdMob] interstitial shown"));
		Assert.Equal (1, Said ("[Unity Ads] video ad shown"));
		// This is 8990 frames, so no second request may come by about 181.9 seconds, but one must
		// come within the next 0.2; Frame's due ≤ Now + 0.001 absorbs float error in the summed
		// frame lengths.
		Engine.Run (179.8f);
		Assert.Equal (1, Said ("[AdMob] interstitial requested"));
		Engine.Run (0.2f);
		Assert.Equal (2, Said ("[AdMob] interstitial requested"));
		// The pref is written straight in, as a bought no-ads would leave it, so this press must
		// not show an interstitial.
		PlayerPrefs.SetInt ("NoAdsBuy", 1);
		Engine.Press ("ShowAd");
		Assert.Equal (1, Said ("[AdMob] interstitial shown"));
		Assert.Equal (4, Said ("in  Show ad..."));
	}

	[Fact]
	public void NavigationButtonsOpenTheirScreens () {
		Boot ();
		Engine.Run (1);
		Go ("MenuPlay", "LevelSelection");
		Go ("Home", "Menu");
		Engine.Press ("MoreGames");
		Assert.Contains ("[OpenURL] https://play.google.com/store/apps/developer?id=Example+Studio", Engine.Log);
	}

	[Fact]
	public void LevelPagesMoveByAThousandAndStopAtBothEnds () {
		Boot ();
		Engine.Run (1);
		Go ("MenuPlay", "LevelSelection");
		Transform levels = GameObject.Find ("Levels").transform;
		void Page (string button, float x) {
			Engine.Press (button);
			// These are 20 frames, within which each page slide must end, so x lands exactly on a
			// multiple of 1000.
			Engine.Run (0.4f);
			Assert.Equal (x, levels.localPosition.x);
		}
		Page ("LvlSelPrev", 0);
		for (int page = 1; page <= 12; page++) Page ("LvlSelNext", -1000 * page);
		Page ("LvlSelNext", -12000);
		for (int page = 11; page >= 0; page--) Page ("LvlSelPrev", -1000 * page);
	}

	[Fact]
	public void OnlyUnlockedLevelsPlayAndTheLockedOnesShow () {
		Boot ();
		Engine.Run (1);
		// It is set before LevelSelection is built, since the scene's scripts get Awake and Start
		// only on the frame after the change.
		PlayerPrefs.SetInt ("TotalLevelsUnlocked", 3);
		Go ("MenuPlay", "LevelSelection");
		Assert.True (GameObject.Find ("Level3").GetComponent<Button> ().interactable);
		Assert.False (GameObject.Find ("Level4").GetComponent<Button> ().interactable);
		Engine.Press ("Level4");
		Engine.Run (0.1f);
		Assert.Equal ("LevelSelection", Engine.Scene);
		Go ("Level3", "MainLevel");
		Assert.Equal (3, PlayerPrefs.GetInt ("CurrentLevel"));
	}

	[Fact]
	public void PurchasesFailUnpaidAndBoughtOnesSetTheirPrefs () {
		Boot ();
		Engine.Run (1);
		Go ("MenuPlay", "LevelSelection");
		Engine.Press ("UnlockLevels");
		// With GoogleIAB.bought empty, the stub fails every purchase and lists none as owned, so
		// the unlock pref stays unset and GetInt gives 0.
		Assert.Equal (2, Said ("[Billing] inventory asked"));
		Assert.Equal (0, PlayerPrefs.GetInt ("TotalLevelsUnlocked"));
		Prime31.GoogleIAB.bought.Add (UnlockLevels);
		Engine.Press ("UnlockLevels");
		Assert.Equal (25, PlayerPrefs.GetInt ("TotalLevelsUnlocked"));
		// No purchase call is made for the no-ads SKU; the pref below is expected from the
		// inventory answer when LevelSelection opens again.
		Prime31.GoogleIAB.bought.Add (NoAds);
		Go ("Home", "Menu");
		Go ("MenuPlay", "LevelSelection");
		Assert.Equal (1, PlayerPrefs.GetInt ("NoAdsBuy"));
		// Boot reopens without Engine.Start, so the log keeps the launch's request, and a count of
		// 1 means none was added with NoAdsBuy set.
		SceneManager.LoadScene (Scenes.First);
		Engine.Run (0.5f);
		Assert.Equal (1, Said ("[AdMob] interstitial requested"));
	}

	[Fact]
	public void TheTruckStandsAtTheEndPointAndOnlyTheChassisFinishes () {
		PlayLevel1 ();
		Transform truck = GameObject.Find ("EndPointTruck").transform, end = GameObject.Find ("Level1EndPoint").transform;
		// The end point stands at (120, 4, 0) with a quarter turn about y, and rotations start at
		// zero, so both checks need the truck moved.
		Assert.Equal (end.position, truck.position);
		Assert.Equal (end.rotation, truck.rotation);
		// Every script gets OnTriggerEnter with a Collider named Wheel; only the Chassis name
		// below may finish the level.
		Engine.Hit ("Wheel");
		Engine.Run (0.1f);
		Assert.Equal ("MainLevel", Engine.Scene);
		Engine.Hit ("Chassis");
		Engine.Run (0.1f);
		Assert.Equal ("PreLevelComplete", Engine.Scene);
	}

	[Fact]
	public void PauseStopsTimeUntilResumeAndItsButtonsRestartIt () {
		Boot ();
		Engine.Run (2.1f);
		Engine.Press ("ShowAd");
		Go ("MenuPlay", "LevelSelection");
		Go ("Level1", "MainLevel");
		Assert.Null (GameObject.Find ("PausePage"));
		Engine.Press ("PauseAction");
		Assert.NotNull (GameObject.Find ("PausePage"));
		// This runs 10000 frames. Now and due Invokes advance by Time.deltaTime, 0.02 × timeScale,
		// so the count stays at 1 only if pausing stops game time.
		Engine.Run (200);
		Assert.Equal (1, Said ("[AdMob] interstitial requested"));
		Engine.Press ("PauseResume");
		Assert.Null (GameObject.Find ("PausePage"));
		Engine.Run (180);
		Assert.Equal (2, Said ("[AdMob] interstitial requested"));
		Engine.Press ("PauseAction");
		Go ("PauseRetry", "MainLevel");
		Assert.Equal (1, Time.timeScale);
		Engine.Press ("PauseAction");
		Go ("PauseHome", "Menu");
		Assert.Equal (1, Time.timeScale);
	}

	[Fact]
	public void LevelCompleteUnlocksTheNextLevelAnimatesAndAsksForAnAd () {
		PlayLevel1 ();
		Engine.Hit ("Chassis");
		Engine.Run (0.1f);
		Assert.Equal (2, PlayerPrefs.GetInt ("TotalLevelsUnlocked"));
		Engine.Run (0.7f);
		Assert.Equal (1, Scale ("NextBtn"));
		Assert.Equal (0, Scale ("HomeBtn"));
		Engine.Run (1);
		Assert.Equal (1, Scale ("RetryBtn"));
		Assert.Equal (1, Scale ("HomeBtn"));
		Assert.Equal (1, Said ("in  Show ad..."));
		Go ("LcRetryBtn", "MainLevel");
		// Retrying keeps the current level, and a second finish of level 1 does not raise the
		// unlock count past 2.
		Assert.Equal (1, PlayerPrefs.GetInt ("CurrentLevel"));
		Engine.Hit ("Chassis");
		Engine.Run (0.1f);
		Assert.Equal (2, PlayerPrefs.GetInt ("TotalLevelsUnlocked"));
		Go ("LcNextBtn", "LevelSelection");
		Go ("Level2", "MainLevel");
		Engine.Hit ("Chassis");
		Engine.Run (0.1f);
		Assert.Equal (3, PlayerPrefs.GetInt ("TotalLevelsUnlocked"));
	}

	[Fact]
	public void LevelFailAnimatesItsButtonsAndAsksForAnAd () {
		Boot ();
		Engine.Run (1);
		SceneManager.LoadScene ("LevelFail");
		Engine.Run (0.1f);
		Assert.Equal (0, Scale ("StoreBtn"));
		Engine.Run (1.5f);
		Assert.Equal (1, Scale ("RetryBtn"));
		Assert.Equal (1, Scale ("StoreBtn"));
		Assert.Equal (1, Scale ("HomeBtn"));
		Assert.Equal (1, Said ("in  Show ad..."));
	}
}
