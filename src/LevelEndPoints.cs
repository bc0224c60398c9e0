using UnityEngine;

public class LevelEndPoints : MonoBehaviour {
	public GameObject EndPointTruck;
	public GameObject Level1EndPoint;

	// Use this for initialization
	void Start () {
		// Always moves the truck onto Level1EndPoint's position and rotation.
		EndPointTruck.transform.position=Level1EndPoint.transform.position;
		EndPointTruck.transform.rotation = Level1EndPoint.transform.rotation;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
