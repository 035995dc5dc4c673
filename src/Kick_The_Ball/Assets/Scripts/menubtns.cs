/*
 * One menu-button component whose BtnType selects what a click does: loading scenes, opening store
 * pages, or buying balls with saved tickets. Touch only changes the pressed texture in Update, and
 * the action itself comes from OnMouseUp. A static flag marks when a child window such as scores
 * or credits is open, and the speaker toggle reads it to ignore clicks.
 */
using UnityEngine;

public enum Btn
{
SelectLevel,Play,Score,Setting,Credit,RateUs,MoreGames,MoreGamesGernal,play_sinple_player,play_double_player,select_gamemode,Back,Buy,ok,Shop
}

[System.Serializable]
public class menubtns : MonoBehaviour
{
	public Btn BtnType = Btn.Play ;
	public GUITexture level_guitexture ;
	public Texture2D [] level_tex2d ;
	public AudioClip click_BtnSound;
	public AudioClip swipeSound;
	public GameObject gameobject ;
	/// <summary>
	/// Every instance's Start resets this to false, so it only reflects windows opened in the
	/// current scene.
	/// </summary>
	static public bool is_child_window_show;
	public GameObject [] text_price;
	/// <summary>
	/// Ticket cost for each ball index, looked up with the saved current ball number.
	/// </summary>
	public int [] ticket_price;
	public int total_ticket;
	public GUIText text_totalticket;
	public GameObject btn_buy;
	public GameObject btn_ok;
	
	void  Start ()
	{
		is_child_window_show = false;
		// Only the ok button sets up the shop view. It hides the price labels of balls among the
		// first six that are already unlocked and shows the saved ticket total.
		if(BtnType == Btn.ok)
		{
		 	for(int i=0;i<6;i++){
			if(PlayerPrefs.GetInt("isunlockball"+i)==1){
			text_price[i].active = false;
			}
			else
			{
			text_price[i].active = true;
			}
			}
		total_ticket = PlayerPrefs.GetInt("alltickets");
		text_totalticket.text = ""+total_ticket;
		
		}
	 	 
	} 
	void btn_sound()
	{
	 	if(PlayerPrefs.GetInt("sound")==1){
		audio.PlayOneShot(click_BtnSound);
		}
		print("PlayerPrefs.GetInt(Speaker)   = "+ PlayerPrefs.GetInt("Speaker"));	 	 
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
					btn_sound();
					level_guitexture.texture = level_tex2d[1];
					}
					
				}
				if(h1.phase == TouchPhase.Ended)
				{
					level_guitexture.texture = level_tex2d[0];
				}
			}  
		}
			
		
		// On Android the back key quits the app from the screen that holds the Play button.
		if(BtnType == Btn.Play)
		{
		if(Application.platform == RuntimePlatform.Android){
			if(Input.GetKeyUp(KeyCode.Escape))
			{
		 		Application.Quit();
			}
			}
		}
		
	}
	
	void OnMouseEnter()
	{
		if(IsMobile() == false)
		{
	 	btn_sound();
  		level_guitexture.texture = level_tex2d[1];
		}

	}
	void OnMouseExit()
	{
		if(IsMobile() == false)
		{
	 	level_guitexture.texture = level_tex2d[0];
		}
	}
	void OnMouseUp()
	{
 
	action_up();
	}
	void  action_up ()
	{
	switch(BtnType)
	{
	 	case Btn.Play :	{
gameobject.active = true ;
	 	Application.LoadLevel(1); 
		break ;
		}
		 case Btn.SelectLevel :
		{	 
		
is_child_window_show = true;
		break;
		}
	 
	 	case Btn.Score :
		{
			
			gameobject.active = true ;
			is_child_window_show = true;
			print("Score");
		break;}
	 	case Btn.Credit :
		{
			
			gameobject.active = true ;
			is_child_window_show = true;
			print("credit");
		break;}
	 	
		case Btn.MoreGames :
		{
		// Opens a store page in the browser.
		Application.OpenURL("https://play.google.com/store/apps/developer?id=Sample+Studio") ;
		break;}
		case Btn.RateUs :
		{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.realflickskeeball") ;
		break;}
		
		case Btn.play_sinple_player:
		{
		gameobject.active = true ;
		// The chosen mode is stored in set_socre.play_status before the gameplay scene loads.
		set_socre.play_status = Status.Single_player;
	 	Application.LoadLevel("GamePlay 1"); 
		break ;
		}
		case Btn.play_double_player:
		{
		gameobject.active = true ;
		set_socre.play_status = Status.Double_player;
	 	Application.LoadLevel("GamePlay 1"); 
		break ;
		}
		case Btn.select_gamemode :
		{
		gameobject.active = true ;
	 	Application.LoadLevel("Select_player_mode"); 
		break ;
		}
		case Btn.Back:
		{
		gameobject.active = true ;
	 	Application.LoadLevel("MAIN_menu"); 
		break ;
		}
		case Btn.ok:
		{
		gameobject.active = true ; 
	 	Application.LoadLevel("MAIN_menu"); 
		 // Sends initializeInterstitial to an object found by name after the main menu load is
		 // requested.
		 GameObject.Find("AdmobVNTISInterstitialObject").SendMessage("initializeInterstitial" ); 
		break ;
		}
		case Btn.Shop:
		{
		 
		gameobject.active = true ;
	 	Application.LoadLevel("Select_scene"); 
		break ;
		}
		case Btn.Buy:
		{ 
			int current_ballno = PlayerPrefs.GetInt("current ball");   
			total_ticket = PlayerPrefs.GetInt("alltickets");
			// The purchase happens only if the saved total covers the price. For example, 50
			// tickets and a price of 30 leaves 20, unlocks the ball and swaps the buy button for
			// ok.
			if( total_ticket >= ticket_price[current_ballno]){
				total_ticket-= ticket_price[current_ballno];
				PlayerPrefs.SetInt("alltickets",total_ticket);
				text_price[current_ballno].active = false; 
				text_totalticket.text = ""+total_ticket;
				PlayerPrefs.SetInt("isunlockball"+current_ballno,1);
				
				btn_ok.active=true;
				btn_buy.active=false;
				}
				else
				{
				// Otherwise only a warning animation plays and nothing is saved.
				GameObject.Find("text_not enough money").animation.Play("ani notenoughticket");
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
