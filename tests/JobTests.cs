// One test a job of ../shared/JOBS.md, then the rules they rest on; each boots the game afresh through the first scene.
// The engine's state is static, so the tests run one at a time.
using System.Linq;
using UnityEngine;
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
}
