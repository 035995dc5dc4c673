/*
 * Drives throwing and scoring. Each frame it casts a ray from the mouse onto objects tagged
 * "Track", notes the depth at press and release, and on a forward swipe of more than 3 units it
 * spawns a copy of ball, uses up one ball and moves the bonus markers. Bonus slots are static
 * indices into extraballposition, so call_particals can compare them with its target number; 50
 * means no slot is used. Other objects drive it by SendMessage: setscore, increaseball,
 * increaseticket, scoremultiple, pause and resetpause. Using the last ball starts is_gameovers.
 */
using UnityEngine;
using System.Collections;
public class throwAllBall : MonoBehaviour {
	RaycastHit hit;
	Ray ray;
	public int power;
	public int speed;
	Vector3 position;
	Vector3 targetposition;
	public GameObject ball,football;
	bool isBallTouch;
	public int hitPointY=25;
	int uperLimit=20,maxLimitZ=40;
	public TextMesh text_totalball,text_multiple,text_score;
	int score;
	public GameObject gameover;
	public AudioClip audio_gameover;
	public AudioClip audio_swipe;
	public static int totalball=6;
	public GUIText text_scores;
	public GUIText text_highscore;
	public GUIText text_ticket;
	public GUIText text_totalticket;
	public int bestscore;
	public GameObject resume_btn,facebook_btn;
	public int total_ticket;
	void  Start (){
		is_pause=false;
		// totalball is static and keeps its value across scene loads, so it is set back to 10
		// here, replacing the field initializer's 6.
		totalball=10;
		text_totalball.text=""+totalball;
		// Random.Range with ints excludes the upper bound, so this picks 2 to 5. The loop rerolls
		// until the slot differs from the other static slots, which may still hold values from an
		// earlier scene.
		no_ticket=Random.Range(2,6);
		while ((no_ticket==randdom_multiple)||(no_ticket==no_extraball))
			no_ticket=Random.Range(2,6);
		extra_ticket.transform.position = new Vector3(
		extraballposition[no_ticket].transform.position.x,
		extraballposition[no_ticket].transform.position.y+1.5f,
		extraballposition[no_ticket].transform.position.z);
		// The multiplier slot is cleared only after the ticket is placed, so the check above
		// compared against the earlier value.
		randdom_multiple=50;
	}
	int z_down,x_down,z_up,y_point;
	void  setscore ( int scr  ){
		// Points are scaled by the multiplier; for example, scr 100 with no_multiple 2 adds 200.
		score+=(scr*no_multiple);
		text_score.text=""+score;
	}
	void  increaseball (){
		totalball++;
		text_totalball.text=""+totalball;
		extraball.active=false;
		// Setting the slot to 50 stops any target from granting the extra ball again.
		no_extraball=50;
	}
	void  increaseticket (){
		total_ticket+=5;
		// (0..999 % 6) + 1 gives 1 to 6, a wider range than the 2 to 5 used elsewhere.
		// extraballposition needs at least seven entries for index 6.
		no_ticket=((Random.Range(0,1000))%6)+1;
		while ((no_ticket==randdom_multiple)||(no_ticket==no_extraball))
			no_ticket=((Random.Range(0,1000))%6)+1;
		extra_ticket.transform.position = new Vector3(
			extraballposition[no_ticket].transform.position.x,
			extraballposition[no_ticket].transform.position.y+1.5f,
			extraballposition[no_ticket].transform.position.z);
		
	}
	void  scoremultiple (){
		no_multiple++;
		text_multiple.text=""+no_multiple+"x";
		extra_multiple.active=false;
		// Clearing the slot means the multiplier can be collected only once per placement.
		randdom_multiple=50;
	}
	float timer=0.0f;
	Vector3 start_position;
	public bool is_gameover=false;
	public Transform[] extraballposition;
	public GameObject extraball;
	public GameObject extra_ticket;
	public GameObject extra_multiple;
	public int no_multiple=1;
	public static int no_extraball=50;
	public static int no_ticket=50;
	public static int randdom_multiple=50;
	public Material[] ball_mat;
	public bool is_pause;
	public static int ball_no;
	public int ballno_1user;
	public int ballno_2user;
	void  Update (){
		// While paused, no input is read, so no swipe can start or finish.
		if(is_pause){
			return;
		}
		ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		if (Physics.Raycast(ray.origin,ray.direction,out hit)){
			// Pressing on the track records the start depth and moves the template ball to
			// start_position. Its x uses x_down from earlier frames, because x_down is updated
			// only further down.
			if (Input.GetButtonDown("Fire1")){
				if(hit.collider.tag == "Track"){
					isBallTouch=true;
					z_down=(int)hit.point.z;
					Debug.Log("mousedown  =  ");
					start_position=new Vector3(x_down, 0.5578865f,3);
					ball.transform.position = start_position;
					ball.rigidbody.Sleep();
				}
			}
			// Every frame the cursor is over the track, these values are refreshed, so on release
			// they hold the last track point.
			if(hit.collider.tag == "Track"){
				isBallTouch=true;
				y_point=(int)hit.point.y;
				x_down=(int)hit.point.x;
			}
			if(Input.GetButtonUp("Fire1")&&isBallTouch){
				z_up=(int)hit.point.z;
				var point = hit.point;
				// On release, the aim point's height is replaced by the track height saved as an
				// int, which changes the direction of the throw force.
				point.y = y_point;
				hit.point = point;
				Debug.Log("mouseup  =  ");
				// The swipe must move forward more than 3 units; for example, z_down 5 and z_up 10
				// give 5 and throw the ball, while 5 to 8 gives 3 and does not.
				if((z_up-z_down)>3&&!is_gameover){
					Debug.Log("fire  =  ");
					totalball--;
					text_totalball.text=""+totalball;
					// The ball that uses up the count is still thrown below; the game-over
					// sequence runs alongside it.
					if(totalball<=0)
					{
						is_gameover=true;
						Debug.Log("Gameover");
						StartCoroutine(is_gameovers());
					}
					GameObject _ball ;
					_ball = (GameObject)Instantiate(ball,start_position,transform.rotation);//throw first ball
					_ball.renderer.material	=ball_mat[PlayerPrefs.GetInt("current ball")];
					// The thrown copy gets a force toward the aim point scaled by power, plus a
					// straight forward velocity of speed.
					_ball.rigidbody.AddForce((hit.point-transform.position) * power);
					_ball.rigidbody.velocity = Vector3.forward * speed;
					if(PlayerPrefs.GetInt("sound")==1)
					{
						audio.PlayOneShot(audio_swipe);
					}
					// After a throw, an even count places the extra-ball marker and an odd count
					// places the multiplier. For example, 8 left shows an extra ball and 7 left
					// shows a multiplier.
					if((totalball%2==0)&&(totalball!=0)){
						no_extraball=Random.Range(2,6);
						while ((no_extraball==randdom_multiple)||(no_extraball==no_ticket))
						{
							no_extraball=Random.Range(2,6);
							Debug.Log("no_extraball = "+no_extraball);
						}
						Debug.Log("no_extraball = "+no_extraball+"  extra arr  =  "+extraballposition.Length);
						extraball.transform.position = new Vector3(
							extraballposition[no_extraball].transform.position.x,
							extraballposition[no_extraball].transform.position.y+1.5f,
							extraballposition[no_extraball].transform.position.z);
						extraball.active=true;
					}
					// At 2 balls left, the extra ball placed just above is removed again, so no
					// extra ball is offered then.
					if(totalball==2){
						no_extraball=50;
						extraball.active=false;
					}
					if((totalball%2==1)&&(totalball!=0)){
						randdom_multiple=Random.Range(2,6);
						while ((randdom_multiple==no_extraball)||(randdom_multiple==no_ticket))
							randdom_multiple=Random.Range(2,6);
						
						Debug.Log("randdom_multiple = "+randdom_multiple+"  extra arr  =  "+extraballposition.Length);
						extra_multiple.transform.position = new Vector3(
							extraballposition[randdom_multiple].transform.position.x,
							extraballposition[randdom_multiple].transform.position.y+1.5f,
							extraballposition[randdom_multiple].transform.position.z);
						extra_multiple.active=true;
					}
				}
				isBallTouch=false;
			}
		}
		
	}
	IEnumerator resetpause(){
		// WaitForSeconds counts scaled time, and Pause sets timeScale to 1 before sending this, so
		// the wait lasts 0.2 s.
		yield return new WaitForSeconds(0.2f);
		is_pause=false;
	}
	public bool is_first_round=false;
	/// <summary>
	/// Pausing saves a new high score right away, but only shows the combined ticket total without
	/// saving it to "alltickets".
	/// </summary>
	void  pause (){
		is_pause=true;
		text_scores.text=""+score;
		bestscore=PlayerPrefs.GetInt("highscore");
		if(bestscore<score){
			bestscore=score;
			PlayerPrefs.SetInt("highscore",bestscore);
		}
		text_highscore.text=""+bestscore;		
		text_ticket.text=""+total_ticket;

		var alltickets=total_ticket+PlayerPrefs.GetInt("alltickets");
		text_totalticket.text=""+alltickets;
		
	}
	/// <summary>
	/// Waits 1 s, then runs at 0.2 speed for 1.03 scaled seconds (about 5.15 real seconds), returns
	/// to normal speed, and shows the game-over screen 1.5 s later.
	/// </summary>
	IEnumerator is_gameovers(){
		if(totalball<=0)
		{
			yield return new WaitForSeconds(1);
			Time.timeScale = 0.2f;
			yield return new WaitForSeconds (1.03f);
			Time.timeScale = 1.0f;
			yield return new WaitForSeconds(1.5f);
			gameover.active=true;
			if(PlayerPrefs.GetInt("sound")==1)
			{
				audio.PlayOneShot(audio_gameover);
			}
			text_scores.text=""+score;
			
			bestscore=PlayerPrefs.GetInt("highscore");
			if(bestscore<score){
				bestscore=score;
				PlayerPrefs.SetInt("highscore",bestscore);
			}
			text_highscore.text=""+bestscore;
			GameObject.Find("ChartBoostAds").SendMessage("showAds");
		}
			
		// This session's tickets are added to the saved "alltickets" total here, outside the check
		// above.
		text_ticket.text=""+total_ticket;
		var alltickets=total_ticket+PlayerPrefs.GetInt("alltickets");
		PlayerPrefs.SetInt("alltickets",alltickets);
		text_totalticket.text=""+alltickets;
		
		// Hides resume and shows facebook_btn, the reverse of what Pause does when pausing.
		resume_btn.active=false;
		facebook_btn.active=true;
	}
	int minLimitX=-9,minLimitY=6,maxLimitX=9,maxLimitY=80;
	/// <summary>
	/// The bounds are strict: x must lie between -9 and 9 and y between 6 and 80, with the end
	/// values excluded.
	/// </summary>
	public bool checkLimit(Vector3 curserPosition){
		return ( (curserPosition.x > minLimitX && curserPosition.x < maxLimitX) && (curserPosition.y > minLimitY && curserPosition.y < maxLimitY) );
	}
	IEnumerator resetball()
	{
		// After 4 s, the template ball and the camera return to fixed positions, and "Cube" is
		// told to run destroy_pin.
		yield return new WaitForSeconds (4);
		ball.rigidbody.Sleep();
		ball.transform.position=new Vector3(0.1837782f, 7.914799f, 14.86812f);//startposition
		GameObject.Find("Main Camera").transform.position=new Vector3(2.483471f, 35.48146f, -24.60332f);
		GameObject.Find("Cube").SendMessage("destroy_pin");
	}
}
