using UnityEngine;
using UnityEngine.SceneManagement;

public class Loading : MonoBehaviour {
	public static string LevelName;
	// Use this for initialization
	void Start () {
		// With no level set, fall back to the menu.
		if (LevelName == null)
		{   
			SceneManager.LoadScene("Menu");
		}
	else {
			SceneManager.LoadScene(LevelName);	
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
