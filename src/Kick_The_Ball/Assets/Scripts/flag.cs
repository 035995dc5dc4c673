/*
 * Sets the flag picture to the saved player team's flag texture.
 */
using UnityEngine;

[System.Serializable]
public class flag : MonoBehaviour
{
	public GUITexture guitexture;
	public Texture2D [] flages_texture2d ;
	void resetflage ()
	{
		guitexture.texture = flages_texture2d[PlayerPrefs.GetInt("playerteam")];
	}
}
