using UnityEngine;

public class Rotate : MonoBehaviour {
	public int speed = 10;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Speed is in degrees per second. At 10 the object turns 10 degrees per second, and at
		// 200, 200.
		float y = transform.rotation.eulerAngles.y + speed*Time.deltaTime;
		var q = transform.rotation;
		var angles = q.eulerAngles;
		angles.y = y;
		q.eulerAngles = angles;
		transform.rotation = q;
	}
}
