using UnityEngine;
using UnityEngine.SceneManagement;

public class CheckLvlComplete : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerEnter(Collider other){
		Debug.Log ("trigger enter Level Complete Here="+other);
		// Only the object named Chassis finishes the level; other colliders just log.
		if (other.name == "Chassis") {
			SceneManager.LoadScene ("PreLevelComplete");
			Debug.Log("Level Complete here");
		}
	}
}
