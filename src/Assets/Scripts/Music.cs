using UnityEngine;

public class Music : MonoBehaviour {

	// Use this for initialization
	void  Start (){
		set_music () ;
	}
	
	// Update is called once per frame
	void  Update (){
	
	}
	
	void  set_music (){
		// A "sound" value of 1 means on; a missing key reads as 0, so music starts off until the
		// setting is saved.
		if(PlayerPrefs.GetInt("sound")==1){
			audio.Play ();
		}else{
			audio.Stop();
		}
	}
	
	void  set_music_on (){
			audio.Play ();
	}
	
	void  set_music_off (){
			audio.Stop();
	}
}
