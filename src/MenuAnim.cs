/*
 * Drops the menu title in from 500 units above its local position and pops the two buttons in
 * after it, then asks for an ad.
 */
using UnityEngine;

public class MenuAnim : MonoBehaviour {
	public GameObject Title;
	public GameObject PlayBtn;
	public GameObject MoreBtn;

	// Use this for initialization
	void Start () {
		iTween.MoveFrom(Title, iTween.Hash("y",500,"time",1.2f,"islocal", true,"easetype", iTween.EaseType.spring));
		iTween.ScaleFrom(PlayBtn, iTween.Hash("x",0,"y",0,"delay",0.9f,"time", .5f, "easetype", iTween.EaseType.easeInOutBounce));
		iTween.ScaleFrom(MoreBtn, iTween.Hash("x",0,"y",0,"delay",1.2f,"time", .5f, "easetype", iTween.EaseType.easeInOutBounce));		
		// At 1.5 seconds the More button is still scaling in, since it starts at 1.2 s and takes
		// 0.5 s.
		Invoke("DisplayAd",1.5f);
	}
	void DisplayAd()
	{
		GameConfigs.mee.ShowAd();
		Debug.Log ("Call Ad here");
	}
}
