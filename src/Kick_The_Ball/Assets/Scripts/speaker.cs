/*
 * Sound on/off toggle that stores the choice under "sound" and shows texture 0 for on and texture
 * 1 for off. It sends a matching message to the Music object each time the setting is applied.
 */
using UnityEngine;

 
[System.Serializable]
public class speaker : MonoBehaviour
	
{
	public GUITexture guitexture;
	public Texture2D [] level_tex2d ;
	public AudioClip click_BtnSound;
	void  Start ()
	{
	 	// On first run sound defaults to on.
	 	if(!PlayerPrefs.HasKey("sound")){
		PlayerPrefs.SetInt("sound",1);
		GameObject.Find("Music").SendMessage("set_music" );
		}
	 
	if(PlayerPrefs.GetInt("sound")==1){
			guitexture.texture = level_tex2d[0];
			print("soundonn");
			GameObject.Find("Music").SendMessage("set_music_on"); 
			}
			else
			{
			guitexture.texture = level_tex2d[1];
			print("soundoff");
			GameObject.Find("Music").SendMessage("set_music_off" );	
			}
	} 
	void Bg_MusicPlay()
	{
	if(PlayerPrefs.GetInt("sound")==1){
	 audio.Play();
		}
		else
		{
		audio.Stop();	
		} 	
	}
	void  OnMouseUp ()
	{
		// Clicks are ignored while a menu child window is open.
		if(!menubtns.is_child_window_show)
		{
		if(PlayerPrefs.GetInt("sound")==1){
			guitexture.texture = level_tex2d[1];
		PlayerPrefs.SetInt("sound",0);
			GameObject.Find("Music").SendMessage("set_music_off" );
			audio.Stop();
		}
			else
			{
			guitexture.texture = level_tex2d[0];
			PlayerPrefs.SetInt("sound",1);
			// The click sound plays only when turning sound on, since it is silenced when turning
			// sound off.
			audio.PlayOneShot(click_BtnSound); 
			GameObject.Find("Music").SendMessage("set_music_on" ); 
			}
		}
	}
	 
}
