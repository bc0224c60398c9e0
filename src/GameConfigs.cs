/*
 * Runs ads and startup: the object survives scene loads and publishes itself in mee, preloads an
 * interstitial, then opens the menu, and other screens call ShowAd through mee.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;


public class GameConfigs : MonoBehaviour {
	public static bool LoadedNextScene;
	public static GameConfigs mee=null;
	bool needMenuAd;
	int ourad;
	// Use this for initialization
	void Awake () {
		DontDestroyOnLoad (this.gameObject);
		mee = this;
	}
	void Start () {
		Invoke("RequestAdmob",0.2f);
		Invoke ("LoadMenu",0.5f);
		if (!PlayerPrefs.HasKey("isFirstTimeLaunch"))
		{   
			PlayerPrefs.SetInt("isFirstTimeLaunch", 1);
		}
	}
	
	public void ShowMoreGames () {
		Application.OpenURL ("https://play.google.com/store/apps/developer?id=Example+Studio");
	}
	void LoadMenu()
	{
		Application.LoadLevel("Menu");
	}
	void RequestAdmob()
	{
		if (PlayerPrefs.GetInt("NoAdsBuy") != 1) {
			Prime31.AdMobAndroid.requestInterstital("ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX");
		}
	}

	
	public void ShowAd()
	{
		Debug.Log ("in  Show ad...");
		if (PlayerPrefs.GetInt ("isFirstTimeLaunch") != 1 && PlayerPrefs.GetInt ("NoAdsBuy") != 1) {
			if (Prime31.AdMobAndroid.isInterstitalReady ()) {
				Prime31.AdMobAndroid.displayInterstital ();
				// Asks for a new interstitial 180 seconds after one is shown; if none is ready,
				// the fallback ad is shown instead.
				Invoke("RequestAdmob",180);
			} else {
				Advertisement.Show (null, null);
			}
		}
		PlayerPrefs.SetInt ("isFirstTimeLaunch", 2);
	}
}
