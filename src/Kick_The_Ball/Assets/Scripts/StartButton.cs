/*
 * Drives a Play or Back menu button that shows a pressed texture on touch or mouse hover. Touch is
 * handled in Update, and mouse clicks only off mobile. Both paths start the action_up coroutine,
 * which waits one second before acting.
 */
using System;
using UnityEngine;
using System.Collections;

public enum Btns{Play,Back}

[System.Serializable]
public class StartButton : MonoBehaviour
{
	public Btns BtnType = Btns.Play;
	public GUITexture level_guitexture;
	public Texture2D [] level_tex2d ;
	public AudioClip click_BtnSound;
	public AudioClip swipeSound;
	public GameObject loading ;
	public GameObject gameobject ;
	
	void  Start ()
	{
		swipe_sound(); 
		print("presssesd");
		
	} 
	void btn_sound()
	{ 
	if(PlayerPrefs.GetInt("sound")==1){
	    audio.PlayOneShot(click_BtnSound);
		}
	}
	void swipe_sound()
	{ 
	// Only the Play button plays the swipe sound, both at start and when it is pressed.
	if(BtnType== Btns.Play)
	{
			if(PlayerPrefs.GetInt("sound")==1){
	 	 audio.PlayOneShot(swipeSound);
			}
	}
	}
 
	void Update ()
	{
		if( Input.touchCount > 0) 
		{
			foreach(Touch h1 in Input.touches)
			{
				if((h1.phase == TouchPhase.Began))
				{ 
					
					if(level_guitexture.HitTest(h1.position))
					{
						level_guitexture.texture = level_tex2d[1];
	 					btn_sound();
					}
					
				}
				if(h1.phase == TouchPhase.Ended)
				{
					if(level_guitexture.HitTest(h1.position))
					{  
					StartCoroutine(action_up());
					}
					// The normal texture comes back on every touch end, even when the finger has
					// left the button.
					level_guitexture.texture = level_tex2d[0];
				}
			}  
		}
			
		
		}
	
	void OnMouseEnter()
	{
 	btn_sound();
  		level_guitexture.texture = level_tex2d[1];

	}
	void OnMouseExit()
	{
	 	level_guitexture.texture = level_tex2d[0];
	}
	void OnMouseUp()
	{
	// On phones the touch path in Update already handles the press, so it is not handled twice.
	if(IsMobile() == false)
		{
 
	StartCoroutine(action_up());
		}
	}
	IEnumerator  action_up ()
	{
		
 
		yield return new WaitForSeconds(1);
		switch(BtnType)
	{
	 	case Btns.Play :
		{
		 swipe_sound();
		loading.active = true ;
	 	Application.LoadLevel(1); 
		break ;
		}
		 case Btns.Back :
		{	 
			// Back hides the panel, sends resetflage to the flag object and returns the three main
			// buttons to their normal animations.
			gameobject.active = false;
			GameObject.Find("flag").SendMessage("resetflage" ); 
			
			GameObject.Find("GameObject/btn_play").animation.Play("btn_play_normal");
			GameObject.Find("GameObject/btn_team").animation.Play("btn_team_normal");
			GameObject.Find("GameObject/btn_setting").animation.Play("btn_setting_normal");
		break;}
	
	 	}
		
	}
	
	public bool IsMobile ()
	{
		return Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.Android;
	}
	
}
