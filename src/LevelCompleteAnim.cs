/*
 * Unlocks the next level, bounces the three buttons in one after another, then asks the persistent
 * ad object for an ad.
 */
using UnityEngine;

public class LevelCompleteAnim : MonoBehaviour {
	public GameObject NextBtn;
	public GameObject RetryBtn;
	public GameObject HomeBtn;

	// Use this for initialization
	void Start () {
		int CurrLevel=PlayerPrefs.GetInt("CurrentLevel");
		int TotalLevelUnlocked=PlayerPrefs.GetInt("TotalLevelsUnlocked");
		// The unlock count only ever rises: CurrentLevel 3 with 3 unlocked gives 4, while
		// replaying level 2 leaves it unchanged.
		if (CurrLevel >= TotalLevelUnlocked) {
			PlayerPrefs.SetInt ("TotalLevelsUnlocked", CurrLevel+1);
		}
		iTween.ScaleFrom(NextBtn, iTween.Hash("x",0,"y",0,"delay",0.2f,"time", .5f, "easetype", iTween.EaseType.easeInOutBounce));
		iTween.ScaleFrom(RetryBtn, iTween.Hash("x",0,"y",0,"delay",0.5f,"time", .5f, "easetype", iTween.EaseType.easeInOutBounce));
		iTween.ScaleFrom(HomeBtn, iTween.Hash("x",0,"y",0,"delay",0.8f,"time", .5f, "easetype", iTween.EaseType.easeInOutBounce));	
		// The ad call goes through GameConfigs.mee, so that object must already exist.
		Invoke("LevelCompleteAd",1);
	}
	void LevelCompleteAd()
	{
		GameConfigs.mee.ShowAd();
		Debug.Log ("Call Ad here");
	
	}
}
