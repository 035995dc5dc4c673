using UnityEngine;

public class Deactivate : MonoBehaviour {
	public string animationname;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	// Runs every frame, so the object switches itself off as soon as the named animation is not
	// playing, including on the first frame if it never started.
	if(!gameObject.animation.IsPlaying(animationname))
			gameObject.active=false;
	}
}
