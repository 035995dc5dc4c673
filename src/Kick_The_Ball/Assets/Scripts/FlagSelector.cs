/*
 * Lets the player pick their own team flag and the opponent's from one list of flag textures, and
 * keeps both choices in PlayerPrefs. Each button instance has a BtnType. A click runs action_up,
 * which moves a shared static index and starts an "out" animation. Update then swaps the texture
 * once that animation ends, plays the "in" animation, and waits for it to finish before that
 * button accepts another click. The stepping rules jump over the other side's flag so that these
 * buttons never move both picks onto the same flag.
 */
using System;
using UnityEngine;
/// <summary>
/// Which of the four flag arrows this instance is: player up, player down, opponent up or opponent
/// down.
/// </summary>
public enum click_state {p_up,p_down,op_up,op_down}
public enum click_state_oppont {Default,up,down}
public enum click_state_player {Default,up,down}

[System.Serializable]
public class FlagSelector : MonoBehaviour
{
	public click_state BtnType = click_state.p_up ;
	public GUITexture pup_guitexture;
	public GUITexture pdown_guitexture;
	public GUITexture playerflages_guitexture;
	public GUITexture oppontflages_guitexture;
	public Texture2D [] flages_texture2d ;
	public AudioClip click_BtnSound;
	public AudioClip swipeSound;
	public GameObject loading ;
	public GameObject gameobject ;
	/// <summary>
	/// Static, so every button instance steps the same player index, and Update reads it at swap
	/// time.
	/// </summary>
	static public int p_flage_no;
	static public int op_flage_no;
	/// <summary>
	/// Per-instance animation phase: up waits for the out animation before the swap, down waits for
	/// the in animation, and only Default accepts clicks.
	/// </summary>
	public click_state_player state_player = click_state_player.Default ;
	public click_state_oppont state_oppont = click_state_oppont.Default ;
	void btn_sound()
	{ 
	if(PlayerPrefs.GetInt("sound")==1){
	    audio.PlayOneShot(click_BtnSound);
		}
	}
	/// <summary>
	/// Only the player-up instance plays the swipe sound, so all four buttons starting together
	/// produce a single sound.
	/// </summary>
	void swipe_sound()
	{ 
	if(BtnType== click_state.p_up)
	{
			if(PlayerPrefs.GetInt("sound")==1){
		 	audio.PlayOneShot(swipeSound);
			}
	}
	}
	void Start ()
	{
		swipe_sound(); 
		p_flage_no = 0;
		
		// On first run the player defaults to flag 0 and the opponent to flag 1, so the two start
		// apart.
		if(!PlayerPrefs.HasKey("playerteam")){
		PlayerPrefs.SetInt("playerteam",0);
		PlayerPrefs.SetInt("oppentsteam",1);
		}
		
		p_flage_no = PlayerPrefs.GetInt("playerteam");
		op_flage_no = PlayerPrefs.GetInt("oppentsteam");
		
	 	// Stored indices are used without a check, so they must lie within flages_texture2d.
	 	playerflages_guitexture.texture = flages_texture2d[p_flage_no];
		oppontflages_guitexture.texture = flages_texture2d[op_flage_no];
	}
	void Update ()
	{
			switch(state_player)
    	{  
    		case click_state_player.Default :
			{ 
			break;
			}
    		case click_state_player.up :
			{
				// The texture is swapped only after player_out stops, so the new flag stays hidden
				// until it slides back in.
				if(! GameObject.Find("selectionmenu/player").animation.IsPlaying("player_out")){
	 	 		playerflages_guitexture.texture = flages_texture2d[p_flage_no];
				GameObject.Find("selectionmenu/player").animation.Play("player_in");
				state_player = click_state_player.down;
				}
				
				
			break;
			}
			case click_state_player.down :
			{ 
				if(! GameObject.Find("selectionmenu/player").animation.IsPlaying("player_in")){
				state_player = click_state_player.Default;
				}
				
			break;
			}
			
		}
		switch(state_oppont)
    	{  
    		case click_state_oppont.Default :
			{ 
			break;
			}
    		case click_state_oppont.up :
			{
				if(! GameObject.Find("selectionmenu/opponent").animation.IsPlaying("opponent_out")){
	 	 		oppontflages_guitexture.texture = flages_texture2d[op_flage_no];
				GameObject.Find("selectionmenu/opponent").animation.Play("opponent_in");
				state_oppont = click_state_oppont.down;
				}
				
				
			break;
			}
			case click_state_oppont.down :
			{ 
				if(! GameObject.Find("selectionmenu/opponent").animation.IsPlaying("opponent_in")){
				state_oppont = click_state_oppont.Default;
				}
				
			break;
			}
			
		}
	}
	
	void OnMouseEnter()
	{
		btn_sound();
	}
	void OnMouseExit()
	{ 
	}
	void OnMouseUp()
	{
 
	action_up();
	}
	void  action_up ()
	{
	switch(BtnType)
	{
	 	case click_state.p_up :
		{
			print("up");
			// Clicks are ignored while a swap animation is still running.
			if(state_player == click_state_player.Default)
			{
	 		// If the next flag is free, the index steps by one, up to 5. Otherwise it jumps over
	 		// the opponent's flag, which is allowed only below 4 so the result stays at most 5.
	 		// For example, player 2 with opponent 3 gives 4, and player 4 with opponent 5 stays at
	 		// 4.
	 		if(op_flage_no != p_flage_no +1)
			{
			if(p_flage_no < 5)
			{
			p_flage_no++;
			state_player = click_state_player.up;
			PlayerPrefs.SetInt("playerteam",p_flage_no);
			GameObject.Find("flag").SendMessage("resetflage" ); 
			GameObject.Find("selectionmenu/player").animation.Play("player_out");
			}
			}
			else
			{
			if(p_flage_no < 4)
			{
			p_flage_no += 2;
			PlayerPrefs.SetInt("playerteam",p_flage_no);
			state_player = click_state_player.up;
			GameObject.Find("flag").SendMessage("resetflage" ); 
			GameObject.Find("selectionmenu/player").animation.Play("player_out");
			}
			}
			}
			break;
		}
 		case click_state.p_down :
		{
			if(state_player == click_state_player.Default)
			{
	 		 // Mirrors the up case. The index steps down to 0, or skips the opponent's flag by two
	 		 // only from above 1. For example, player 3 with opponent 2 gives 1, and player 1 with
	 		 // opponent 0 stays at 1.
	 		 if(op_flage_no != p_flage_no -1)
			{
			if(p_flage_no > 0)
			{
			p_flage_no --;
			state_player = click_state_player.up;
			PlayerPrefs.SetInt("playerteam",p_flage_no);
			GameObject.Find("selectionmenu/player").animation.Play("player_out");
			}
			}
			else
			{
			if(p_flage_no > 1)
			{
			p_flage_no -= 2;
			state_player = click_state_player.up;
			PlayerPrefs.SetInt("playerteam",p_flage_no);
			GameObject.Find("selectionmenu/player").animation.Play("player_out");	
			}
			}
			}
			break;
		}
		
	 	case click_state.op_up :
		{
			print("up");
			if(state_oppont == click_state_oppont.Default)
			{
	 		// Applies the same stepping rule to the opponent index, skipping over the player's
	 		// flag.
	 		if(p_flage_no != op_flage_no +1)
			{
			if(op_flage_no < 5)
			{
			op_flage_no++;
			state_oppont = click_state_oppont.up;
			PlayerPrefs.SetInt("oppentsteam",op_flage_no);
			GameObject.Find("selectionmenu/opponent").animation.Play("opponent_out");
			}
			}
			else
			{
			if(op_flage_no < 4)
			{
			op_flage_no += 2;
			PlayerPrefs.SetInt("oppentsteam",op_flage_no);
			state_oppont = click_state_oppont.up;
			GameObject.Find("selectionmenu/opponent").animation.Play("opponent_out");
			}
			}
			}
			break;
		}
 		case click_state.op_down :
		{
			if(state_oppont == click_state_oppont.Default)
			{
	 		 if(p_flage_no != op_flage_no -1)
			{
			if(op_flage_no > 0)
			{
			op_flage_no --;
			state_oppont = click_state_oppont.up;
			PlayerPrefs.SetInt("oppentsteam",op_flage_no);
			GameObject.Find("selectionmenu/opponent").animation.Play("opponent_out");
			}
			}
			else
			{
			if(op_flage_no > 1)
			{
			op_flage_no -= 2;
			state_oppont = click_state_oppont.up;
			PlayerPrefs.SetInt("oppentsteam",op_flage_no);
			GameObject.Find("selectionmenu/opponent").animation.Play("opponent_out");	
			}
			}
			}
			break;
		}
		
	}
		
	}
	
	public bool IsMobile ()
	{
		return Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.Android;
	}
	
}
