using UnityEngine;

public class ch_ball : MonoBehaviour {
	public Material[] mat;
	// Use this for initialization
	void Start () {
		// A missing "Ballm" reads as 0, and the array must have an entry for every stored index.
		gameObject.renderer.material	=mat[PlayerPrefs.GetInt("Ballm")];
	}
	
	// Update is called once per frame
	void Update () {

	}
}
