/*
 * Runs one on-screen menu button that takes both touch and mouse input and acts according to its
 * btnsType. Touches are read in Update: a press over the button shows the selected texture, and a
 * release over it calls action_up. The mouse handlers do the same only when not on iPhone or
 * Android. action_up reloads a scene, opens a web page, or pauses and resumes by setting
 * Time.timeScale, toggling pause_window and sending messages to scene objects found by name.
 * "bowlingPanelModel" receives pause and resetpause, which set and clear its is_pause flag.
 */
using UnityEngine;
using System.Collections;

public class Pause : MonoBehaviour {
	public btns btnsType = btns.Mainmenu;
	public GUITexture btn_gui;
	public Texture2D btn_nrml_txture;
	public Texture2D btn_slctr_txture;
	public AudioClip click_btnsSound;
	public GameObject pause_window;
	public GameObject resume_btn,facebook_btn;
	void  Start (){
	}
	// Update is called once per frame

	void  Update (){
		if(Input.touchCount>0)
		{
			// Each touch is checked on its own, so several fingers in one frame can each press or
			// release the button.
			for(int nTouchID = 0, CountT = Input.touches.Length; nTouchID < CountT; nTouchID++)
			{
				if(Input.touches[nTouchID].phase == TouchPhase.Began)
				{
					if(btn_gui.HitTest(Input.touches[nTouchID].position))
						btn_gui.texture=btn_slctr_txture;
				}
				if(Input.touches[nTouchID].phase == TouchPhase.Ended)
				{
					if(btn_gui.HitTest(Input.touches[nTouchID].position))
						action_up();
					// The texture goes back to normal whenever any touch ends, even one that ended
					// outside the button.
					btn_gui.texture=btn_nrml_txture;
				}
			}
		}
	}
	
	void  OnMouseEnter (){
		// The click sound plays on every platform; only the texture change depends on the platform
		// check.
		btn_sound();
		if(IsMobile() ==false)
			btn_gui.texture=btn_slctr_txture;
		
	}
	
	void  OnMouseExit (){
		if(IsMobile() ==false)
			btn_gui.texture=btn_nrml_txture;
	}
	
	void  OnMouseUp (){
		// On mobile, touches are handled only in Update, so mouse-up is ignored there.
		if(IsMobile()==false){
			action_up();}
	}
	
	void  action_up (){
			if (btnsType == btns.Mainmenu)
			{
				
				// Time.timeScale carries over between scene loads, so it is set back to 1 first or
				// the loaded scene would stay frozen after a pause.
				Time.timeScale=1;
				Application.LoadLevel(0);
			}
			else if (btnsType == btns.replay)
			{
				
				Time.timeScale=1;
				Application.LoadLevel(1);
			}else if (btnsType == btns.facebook)
			{
				
				// Time stays frozen while the external page is open.
				Time.timeScale=0;
				Application.OpenURL("https://www.facebook.com/examplegamestudio");
				
				
			}else if (btnsType == btns.Resume)
			{
				Time.timeScale=1;
				GameObject.Find("AdmobVNTISInterstitialObject").SendMessage("initializeInterstitial");
				pause_window.active=false;
				// resetpause clears the panel's is_pause flag only after a 0.2 s wait, so throwing
				// stays blocked for a moment after resuming.
				GameObject.Find("bowlingPanelModel").SendMessage("resetpause");
			}else if (btnsType == btns.Pause)
			{
				// The panel's pause handler also shows the score, saves a new high score and shows
				// the ticket totals in the window opened below.
				GameObject.Find("bowlingPanelModel").SendMessage("pause");
				Time.timeScale=0;
				pause_window.active=true;
				// The game-over coroutine does the reverse (hides resume, shows facebook_btn), so
				// one window serves both pause and game over.
				resume_btn.active=true;
				facebook_btn.active=false;
				GameObject.Find("AdmobVNTISInterstitialObject").SendMessage("initializeInterstitial");
			}
	}
	
	void  btn_sound (){
		if(PlayerPrefs.GetInt("sound")==1)
		{
			audio.PlayOneShot(click_btnsSound);
		}
	}

	bool IsMobile (){
		return Application.platform==RuntimePlatform.IPhonePlayer || Application.platform== RuntimePlatform.Android;
	}

	IEnumerator reset()
	{
		yield return new WaitForSeconds(0.2f);
	}
}
