/*
 * Next and back arrows that step through the environment preview textures and save the chosen
 * index under the "evirnment" key. The index is static, so both arrows share it. Taps are read in
 * Update on touch devices and through OnMouseUp elsewhere.
 */
using UnityEngine;

public enum Arrows{Next, Back}

[System.Serializable]
public class arrow : MonoBehaviour
{
	public Arrows ArrowsType = Arrows.Next ;
	public GUITexture gui_arrow ;
	public Texture2D [] level_tex2d ;
	public AudioClip click_ArrowsSound;
	static public int level_no;
	
	public GUITexture gui_scene ;
	public Texture2D [] tex_scene ;
	public GameObject next_arrow ;
	public GameObject back_arrow ;
	
	void  Start ()
	{
		// The saved index is used as-is, so it must lie within tex_scene.
		level_no = PlayerPrefs.GetInt("evirnment");
		gui_scene.texture = tex_scene[level_no];
	}
	void btn_sound()
	{
		if(PlayerPrefs.GetInt("sound")==1){
	 	audio.PlayOneShot(click_ArrowsSound);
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
					if(gui_arrow.HitTest(h1.position))
					{
		btn_sound();
		gui_arrow.texture = level_tex2d[1];
						
					}
					
				}
				if(h1.phase == TouchPhase.Ended)
				{
					if(gui_arrow.HitTest(h1.position))
					{
					action_up();
					}
					gui_arrow.texture = level_tex2d[0];
				}
			}  
		}
			
		
		}
	
	void OnMouseEnter()
	{
  		gui_arrow.texture = level_tex2d[1];
	}
	void OnMouseExit()
	{ 
	 	gui_arrow.texture = level_tex2d[0];
	}
	void OnMouseUp()
	{ 
	 
	  if(IsMobile() == false)
		{
action_up();
		}
	 	 
	}
	void  action_up ()
	{
	 
	switch(ArrowsType)
	
	{
	 	case Arrows.Next :
		{  
 			// The index stops at the last texture. For example, with three scenes, index 2 stays
 			// at 2.
 			if(level_no < tex_scene.Length-1){
		 	level_no ++ ;
			 
			}
			 
		break ;
		}
	 
		 case Arrows.Back :
		{	 
 			// The index stops at the first texture, 0.
 			if(level_no > 0){
			level_no -- ; 
			}
		  
		break;
		}
	
	}
	  
	 
		// The texture is refreshed and the index saved even when the index did not move.
		gui_scene.texture = tex_scene[level_no];
		PlayerPrefs.SetInt("evirnment",level_no);
	}
	
	public bool IsMobile ()
	{
		return Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.Android;
	}
	
}
