/*
 * Acts as a scoring target: when a collider tagged "ball" enters the trigger, it spawns particles,
 * sends its scores value to "bowlingPanelModel" and plays a sound if the "sound" setting is 1. If
 * cylinger_no equals one of throwAllBall's static bonus slot numbers, it also grants an extra
 * ball, tickets or a score multiplier.
 */
using UnityEngine;
public class call_particals : MonoBehaviour {
	public GameObject particals_frb;
	public GameObject particals_extra;
	public int scores;
	public int cylinger_no;
	public AudioClip partical_autio;
	void  Start (){
	
	}
	
	// Update is called once per frame
	
	void  Update (){
	
	}
	
	void  OnTriggerEnter ( Collider other  ){
		if(other.collider.tag=="ball")
		{
			Instantiate(particals_frb,transform.position,transform.rotation);
			// Retagging the ball means it cannot score again in this or any other target.
			other.collider.tag="default";
			GameObject.Find("bowlingPanelModel").SendMessage("setscore",scores);
			if(PlayerPrefs.GetInt("sound")==1)
			{
				audio.PlayOneShot(partical_autio);
			}
			if(scores==100){
				// Only a target worth exactly 100 shakes the camera.
				GameObject.Find("Main Camera").animation.Play("cameravibrator");
			}
			// throwAllBall sets a slot to 50 once its bonus is used or cleared, so that bonus then
			// matches no target unless cylinger_no is 50.
			if(cylinger_no==throwAllBall.no_extraball){
				Instantiate(particals_extra,transform.position,transform.rotation);
				GameObject.Find("bowlingPanelModel").SendMessage("increaseball");
				GameObject.Find("gui_extraball").animation.Play("ani extraball");
			}
			if(cylinger_no==throwAllBall.no_ticket){
				GameObject.Find("bowlingPanelModel").SendMessage("increaseticket");
				GameObject.Find ("gui_ticket").animation.Play("ani ticket");
				
			}
			if(cylinger_no==throwAllBall.randdom_multiple){
				GameObject.Find ("bowlingPanelModel").SendMessage("scoremultiple");
			}
		}
	}
}
