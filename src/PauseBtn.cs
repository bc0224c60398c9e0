/*
 * Freezes game time while the pause page is shown, and every exit restores time before leaving
 * through the Loading scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;


public class PauseBtn : MonoBehaviour {
	public GameObject PausePage;

	// Use this for initialization
	void Start () {
		PausePage.SetActive (false);	
	}
	public void PauseAction()
	{
		PausePage.SetActive (true);
		Time.timeScale = 0;
	}
	public void PauseResume()
	{
		Time.timeScale = 1;
		PausePage.SetActive (false);
	}
	public void PauseRetry()
	{
		// Time is reset to 1 before leaving, or the next scene would start frozen.
		Time.timeScale = 1;
		Loading.LevelName = "MainLevel";
		SceneManager.LoadScene ("Loading");
	}
	
	public void PauseHome()
	{
		Time.timeScale = 1;
		Loading.LevelName = "Menu";
		SceneManager.LoadScene ("Loading");
	}

}
