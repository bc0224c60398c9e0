/*
 * Scales the retry, store and home buttons up from zero, starting at 0.2, 0.5 and 0.8 seconds,
 * then asks for an ad.
 */
using UnityEngine;

public class LevelFailAnims : MonoBehaviour {
	public GameObject RetryBtn;
	public GameObject StoreBtn;
	public GameObject HomeBtn;
	
	// Use this for initialization
	void Start () {
		iTween.ScaleFrom(RetryBtn, iTween.Hash("x",0,"y",0,"delay",0.2f,"time", .5f, "easetype", iTween.EaseType.easeInOutBounce));
		iTween.ScaleFrom(StoreBtn, iTween.Hash("x",0,"y",0,"delay",0.5f,"time", .5f, "easetype", iTween.EaseType.easeInOutBounce));
		iTween.ScaleFrom(HomeBtn, iTween.Hash("x",0,"y",0,"delay",0.8f,"time", .5f, "easetype", iTween.EaseType.easeInOutBounce));	
		// The ad is requested through GameConfigs.mee one second after the scene starts.
		Invoke ("LevelFailAd", 1);

	}
	void LevelFailAd()
	{
		GameConfigs.mee.ShowAd();
		Debug.Log ("Call Ad here");
	}
	

}
