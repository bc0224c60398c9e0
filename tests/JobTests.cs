// One test a job of ../shared/JOBS.md, then the rules they rest on; each boots the game afresh through the first scene.
// The engine's state is static, so the tests run one at a time.
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

public class JobTests {
	static void Boot () {
		Loading.LevelName = null;
		Engine.Start ();
	}

	static int Said (string line) { return Engine.Log.Count (l => l == line); }

	[Fact]
	public void BootKeepsConfigsRequestsAnAdAndOpensTheMenu () {
		Boot ();
		Engine.Run (0.3f);
		Assert.Equal (1, PlayerPrefs.GetInt ("isFirstTimeLaunch"));
		Assert.Equal (1, Said ("[AdMob] interstitial requested"));
		Assert.Equal ("Boot", Engine.Scene);
		Engine.Run (0.3f);
		Assert.Equal ("Menu", Engine.Scene);
		Assert.NotNull (GameObject.Find ("GameConfigs"));
	}

	[Fact]
	public void OnlyUnlockedLevelsPlayAndTheLockedOnesShow () {
		Boot ();
		Engine.Run (1);
		PlayerPrefs.SetInt ("TotalLevelsUnlocked", 3);
		Engine.Press ("MenuPlay");
		Engine.Run (0.1f);
		Assert.True (GameObject.Find ("Level3").GetComponent<Button> ().interactable);
		Assert.False (GameObject.Find ("Level4").GetComponent<Button> ().interactable);
		Engine.Press ("Level4");
		Engine.Run (0.1f);
		Assert.Equal ("LevelSelection", Engine.Scene);
		Engine.Press ("Level3");
		Engine.Run (0.1f);
		Assert.Equal ("MainLevel", Engine.Scene);
		Assert.Equal (3, PlayerPrefs.GetInt ("CurrentLevel"));
	}
}
