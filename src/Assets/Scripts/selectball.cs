/*
 * Acts as a ball-selection button. A click lights ball_no's light, spins that Rotate display at
 * 200 and the other five at 10, and shows either buy or ok depending on the unlock setting. It
 * saves ball_no under "current ball" and "Ballm", which throwAllBall and ch_ball read to pick the
 * ball's material.
 */
using UnityEngine;
public class selectball : MonoBehaviour {
	RaycastHit hit;
	Ray ray;
	public GameObject[] lights;
	public Rotate[] balls;
	int[] speed=new int[6]{500,10,10,10,10,10};
	public GameObject[] text_price;
	public GameObject btn_buy,btn_ok;
	// Use this for initialization
	void Start () {
	}

	public int ball_no;
	float timer=0.0f;
	void Update () {
		
	}
	public void OnMouseUp(){
		action_up();
	}
	
	public void action_up(){
		// Ball 0 is marked unlocked on every click, so it always shows ok.
		PlayerPrefs.SetInt("isunlockball"+0,1);
		// The loop runs over six entries, so lights and balls must each hold at least six
		// elements.
		for(int i=0;i<6;i++)
		{
			if(i==ball_no){
				lights[i].active=true;
				Debug.Log("hit.collider.tag "+0);
				speed[i]=500;
				balls[i].speed=200;
				set_gobject();
				PlayerPrefs.SetInt("current ball",ball_no);				
			}else{
				lights[i].active=false;
				speed[i]=10;
				balls[i].speed=10;
			}
		}
		Debug.Log("levelno");
		PlayerPrefs.SetInt("Ballm",ball_no);
	}
	public void set_gobject(){
		// Reads the key for this button's ball number; for example, "isunlockball3" for ball_no 3.
		if(PlayerPrefs.GetInt("isunlockball"+ball_no)==1)
		{
			Debug.Log("abc  "+PlayerPrefs.GetInt("isunlockball"+ball_no)+"ball_no  "+ball_no);
			btn_buy.active=false;
			btn_ok.active=true;
		}else{
			btn_buy.active=true;
			btn_ok.active=false;
		}
	}
}
