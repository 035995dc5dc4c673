/*
 * Plays or stops this object's audio according to the saved sound setting, starting from a stopped
 * source.
 */
using System;
using UnityEngine;

[System.Serializable]
public class musicplay : MonoBehaviour
{
	void Start()
	{
		 audio.Stop();
	 	music_on();
	}
	void music_on()
	{
	 	if(PlayerPrefs.GetInt("sound")==1){
	audio.Play();
		}
		else
		{
			audio.Stop();
		}
	}
	void music_off()
	{
	 	if(PlayerPrefs.GetInt("sound")==0){
		audio.Stop();
		}
	}
}
