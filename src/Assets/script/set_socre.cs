/*
 * Scores a one- or two-player bowling game from physics triggers on a pin rack. OnTriggerExit
 * marks each pin whose cylinder leaves the trigger as down, counts it in how_pins_fall and shows
 * strike, spare or turkey markers. After a roll, destroy_pin removes the fallen pins or re-racks,
 * then set_scores picks a scoring path from the static play_status. Each player has three ten-slot
 * arrays: first-roll pins, second-roll pins and the running total for each frame, with -1 meaning
 * not yet known, so a strike or spare frame gets its total only when its bonus rolls arrive. In
 * two-player mode coroutines alternate turns with a one-second pause, and reaching frame ten opens
 * a game-over window and sets Time.timeScale to 0.
 */
using System;

/// <summary>
/// 分數計分方式，此腳本會掛在set_score
/// create: 2014_07_15
/// </summary>
[System.Serializable]
public class set_socre : UnityEngine.MonoBehaviour
{
	/// <summary>
	/// 保齡球瓶的物件，用來顯示那個位置是倒下還是還站著，並非實體
	/// </summary>
	public UnityEngine.GameObject[] gui_bottle;
	/// <summary>
	/// 保齡球瓶的物件，實體的瓶子
	/// </summary>
	UnityEngine.GameObject[] model_bottle;
	/// <summary>
	/// 是否碰觸，此陣列為Pins實體裡面的圓柱體碰到地板的狀態
	/// </summary>
	bool[] is_collide_with_ground = new bool[]{false, false, false, false, false, false, false, false, false, false};
	/// <summary>
	/// 當前瓶子的編號
	/// </summary>
	int no;
	/// <summary>
	/// 所有保齡球瓶的總和
	/// </summary>
	public UnityEngine.GameObject Pins;
	/// <summary>
	/// Rack instance cloned from Pins and renamed "Pins" so resetbottles can find and destroy it by
	/// name.
	/// </summary>
	UnityEngine.GameObject model;
	public UnityEngine.Vector3 unitis;
	/// <summary>
	/// 瓶子倒下來幾個
	/// </summary>
	public int how_pins_fall;
	/// <summary>
	/// 判斷是否為spare，如果為spare的話，畫面上會顯示star這個物件
	/// </summary>
	public UnityEngine.GameObject spare;
	/// <summary>
	/// 判斷是否為strike，如果為strike的話，畫面上會顯示turkey這個物件
	/// </summary>
	public UnityEngine.GameObject strike;
	/// <summary>
	/// Shown by OnTriggerExit when all ten pins fall on a first roll while a strike counter is
	/// already 2 or more.
	/// </summary>
	public UnityEngine.GameObject turkey;
	/// <summary>
	/// 判斷是否為一擊兩中的彎數，從0開始算一擊一中為0，一擊兩中為1
	/// </summary>
	public int strike_no1;
	/// <summary>
	/// Second player's count of consecutive strikes, kept like strike_no1: raised on each strike
	/// and cleared to 0 on any second roll.
	/// </summary>
	public int strike_no2;
	/// <summary>
	/// 是否碰觸地板
	/// </summary>
	public bool is_can_fall;
	/// <summary>
	/// Played on the first trigger exit after a score display clears is_can_fall.
	/// </summary>
	public UnityEngine.AudioClip sound_pin_fall;
	/**
	 * 第一位玩家分數array 
	 */
	int[] p1_r_1 = new int[]{-1, -1, -1, -1, -1, -1, -1, -1, -1, -1};
	/// <summary>
	/// Second-roll pin counts, derived as the cumulative count minus the first roll.
	/// </summary>
	int[] p1_r_2 = new int[]{-1, -1, -1, -1, -1, -1, -1, -1, -1, -1};
	/// <summary>
	/// Running total at the end of each frame; strike and spare frames are written only once their
	/// bonus rolls are known.
	/// </summary>
	int[] p1_r_t = new int[]{-1, -1, -1, -1, -1, -1, -1, -1, -1, -1};
	/**
	 * 第二位玩家分數array
	 */
	int[] p2_r_1 = new int[]{-1, -1, -1, -1, -1, -1, -1, -1, -1, -1};
	/// <summary>
	/// Same layout as the first player's three arrays.
	/// </summary>
	int[] p2_r_2 = new int[]{-1, -1, -1, -1, -1, -1, -1, -1, -1, -1};
	int[] p2_r_t = new int[]{-1, -1, -1, -1, -1, -1, -1, -1, -1, -1};
	/**
	 * 顯示分數的GUIText在重新計分之前都必須先清空
	 */
	public UnityEngine.GUIText[] text_score_r_1;
	/// <summary>
	/// Both players share these cells, so each Show_score call overwrites the whole table with one
	/// player's frames.
	/// </summary>
	public UnityEngine.GUIText[] text_score_r_2;
	public UnityEngine.GUIText[] text_score_r_t;
	/// <summary>
	/// 第一玩家使用的局數
	/// </summary>
	public int Rounds_p1;
	/// <summary>
	/// 第二玩家使用的局數
	/// </summary>
	public int Rounds_p2;
	/// <summary>
	/// Whose turn it is in two-player mode; the coroutines switch it after each finished frame.
	/// </summary>
	User user_type = User.first_user;
	/// <summary>
	/// Set when a frame ends in a strike, so the next second roll adds 10 plus that frame's two
	/// rolls to the previous frame's total.
	/// </summary>
	bool is_strike_p1;
	/// <summary>
	/// Set when a second roll brings the count to 10; the next first roll then closes the previous
	/// frame as 10 plus that roll.
	/// </summary>
	bool is_spare_p1;
	bool is_strike_p2;
	bool is_spare_p2;
	/// <summary>
	/// Running totals; every value written into p1_r_t or p2_r_t is copied from these.
	/// </summary>
	int total_scores_p1;
	int total_scores_p2;
	public UnityEngine.GameObject window_gameover_single_player;
	public UnityEngine.GameObject window_gameover_double_player;
	public UnityEngine.GUIText text_single_player_uscore;
	public UnityEngine.GUIText text_single_player_bscore;
	public UnityEngine.GUIText text_double_player_p1score;
	public UnityEngine.GUIText text_double_player_p2score;
	public UnityEngine.GUIText text_total_;
	public UnityEngine.GUIText text_User_;
	/// <summary>
	/// Audio Speare將會播放此音樂
	/// </summary>
	public UnityEngine.AudioClip audio_spare;
	/// <summary>
	/// Audio Strike將會播放此音樂
	/// </summary>
	public UnityEngine.AudioClip audio_strike;
	/// <summary>
	/// Audio Gameover將會播放此音樂
	/// </summary>
	public UnityEngine.AudioClip audio_gameover;
	/// <summary>
	/// Audio Pins fall將會播放此音樂
	/// </summary>
	public UnityEngine.AudioClip audio_pinsfall;
	/// <summary>
	/// Shared by both players: true before a frame's first roll, false between its first and second
	/// roll.
	/// </summary>
	bool is_first_roll = true;
	bool is_first_round_p2 = true;

	/// <summary>
	/// Static, so every instance reads the same mode in set_scores.
	/// </summary>
	[System.NonSerialized]
	public static Status play_status = Status.Single_player;

	public virtual void  Start ()
	{
		// Clones the rack at the origin with this object's rotation, then caches its pins by the
		// names Bowling_Pin_1 to Bowling_Pin_10 and shows every GUI pin as standing.
		model_bottle = new UnityEngine.GameObject[10];
		model = (UnityEngine.GameObject) UnityEngine.Object.Instantiate(Pins, UnityEngine.Vector3.zero, transform.rotation);
		model.gameObject.name = "Pins";
		for (int x = 0; x < 10; x++) {
			is_collide_with_ground[x] = false;
			gui_bottle[x].active = true;
			model_bottle[x] = UnityEngine.GameObject.Find("Bowling_Pin_" + (x + 1)).gameObject;
		}
		// With every array at -1, each cell fails the X and / tests (-1 + -1 = -2) and renders
		// empty.
		Show_score_player_1();
	}
	
	public virtual void  Update ()
	{
		//Update is called once per frame
		
	}
	/// <summary>
	/// 名稱：碰觸到圓柱體與地板產生的事件
	/// 使用說明：將所有物件加入此listener，才會知道觸發碰撞事件
	/// </summary>
	public virtual void  OnTriggerExit (UnityEngine.Collider col)
	{
		// Each exiting collider is matched against all ten cylinder names; the
		// is_collide_with_ground guard counts a pin once per rack even if it exits again.
		for (int x = 0; x < 10; x++) {
			/**
			   graphics gui is not really hurt pins, just used to distinguish whether or not touch the ground
			   it should can be used collsion to dertermine which bottles hit touch the ground.
			 */
			if (!is_collide_with_ground[x] && col.gameObject.name == "Cylinder_" + (x + 1)) {
				is_collide_with_ground[x] = true;
				gui_bottle[x].active = false;
				// how_pins_fall keeps counting across both rolls of a frame, because it is reset
				// only after a strike or a second roll; so 10 on a second roll means a spare.
				how_pins_fall++;
				if (is_first_roll) {
					// A full rack on a first roll with either strike counter at 2 or more means a
					// third strike in a row, shown as turkey instead of strike.
					if (how_pins_fall == 10 && strike_no1 >= 2) {
						turkey.active = true;
						if (UnityEngine.PlayerPrefs.GetInt("sound") == 1) {
							audio.PlayOneShot(audio_strike);
						}
					} else {
						if (how_pins_fall == 10 && strike_no2 >= 2) {
							turkey.active = true;
							if (UnityEngine.PlayerPrefs.GetInt("sound") == 1) {
								audio.PlayOneShot(audio_strike);
							}
						} else {
							if (how_pins_fall == 10) {
								strike.active = true;
								if (UnityEngine.PlayerPrefs.GetInt("sound") == 1) {
									audio.PlayOneShot(audio_strike);
								}
							}
						}
					}
				} else {
					if (how_pins_fall == 10) {
						spare.active = true;
						if (UnityEngine.PlayerPrefs.GetInt("sound") == 1) {
							audio.PlayOneShot(audio_spare);
						}
					}
				}
			}
			/**
			   if has hit the ground, you will hear a pin fall hit the ground sound;
			 */
			if (!is_can_fall) {
				// This sits outside the name check, so any collider leaving the trigger plays the
				// fall sound, once until the next Show_score call clears is_can_fall.
				is_can_fall = true;
				if (UnityEngine.PlayerPrefs.GetInt("sound") == 1) {
					audio.PlayOneShot(sound_pin_fall);
				}
			}
		}
	}
	/// <summary>
	/// 顯示第一玩家的分數
	/// </summary>
	public virtual void Show_score_player_1 ()
	{
		// Clearing is_can_fall here re-arms the pin-fall sound for the next roll.
		is_can_fall = false;
		no = 0;
		//列出計分表
		//將第一局的分數顯示出來
		while (no < 10) {
			// A first roll of 10 shows X; a first plus second roll of 10 shows the first count and
			// /, so 0 then 10 shows 0 and /; otherwise each roll shows its number, or a blank for
			// -1.
			if (p1_r_1[no] == 10) {
				text_score_r_1[no].text = "X";
				text_score_r_2[no].text = " ";   
			} else {
				if (p1_r_1[no] + p1_r_2[no] == 10) {
					text_score_r_1[no].text = "" + p1_r_1[no];
					text_score_r_2[no].text = "/";
				} else {
					if (p1_r_1[no] == -1) {
						text_score_r_1[no].text = string.Empty;
					} else {
						text_score_r_1[no].text = "" + p1_r_1[no];
					}			
					if (p1_r_2[no] == -1) {
						text_score_r_2[no].text = string.Empty;
					} else {
						text_score_r_2[no].text = "" + p1_r_2[no];
					}
				}
			}
			//將總分顯示出來
			if (p1_r_t[no] == -1) {
				text_score_r_t[no].text = string.Empty;
			} else {
				text_score_r_t[no].text = "" + p1_r_t[no];
			}
			no++;
		}
	}
	//顯示第二玩家的分數
	//每個函式說明與Show_score_player_1一樣
	/**
	 * 保齡球的分數
	 */
	public virtual void Show_score_player_2 ()
	{
		// Same rendering as Show_score_player_1, but it reads the second player's arrays into the
		// same GUIText cells.
		is_can_fall = false;
		no = 0;
		while (no < 10) {
			if (p2_r_1[no] == 10) {
				text_score_r_1[no].text = "X";
				text_score_r_2[no].text = " ";
			} else {
				if (p2_r_1[no] + p2_r_2[no] == 10) {
					text_score_r_1[no].text = "" + p2_r_1[no];
					text_score_r_2[no].text = "/";
				} else {
					if (p2_r_1[no] == -1) {
						text_score_r_1[no].text = string.Empty;
					} else {
						text_score_r_1[no].text = "" + p2_r_1[no];
					}
					if (p2_r_2[no] == -1) {
						text_score_r_2[no].text = string.Empty;
					} else {
						text_score_r_2[no].text = "" + p2_r_2[no];
					}
				}
			}
			if (p2_r_t[no] == -1) {
				text_score_r_t[no].text = string.Empty;
			} else {
				text_score_r_t[no].text = "" + p2_r_t[no];
			}
			no++;
		}
	}
	/// <summary>
	/// 計分器
	/// </summary>
	public virtual void set_scores ()
	{
		//分數計算方式分為單人，雙人兩種
		if (play_status == Status.Single_player) {
			// Any other play_status value leaves the roll unscored.
			single_player();
			UnityEngine.Debug.Log("singleplayer = ");
		}
		else{
			if (play_status == Status.Double_player) {
				double_player();
				UnityEngine.Debug.Log("doubleplayer = ");
			}
		}
	}
	/// <summary>
	/// 第十局之後沒有下一局，strike就以已投的球計分：還在等的第九局算20，第十局算10
	/// </summary>
	int score_tenth_frame_strike (int[] r_t, int total_scores)
	{
		// Called right after a strike moves the frame index to 10. If the ninth frame's total is
		// still -1 it gets 20 more, then the tenth gets 10: a total of 200 with r_t[8] unset
		// writes 220 and 230 and returns 230, which the caller must store back.
		if (r_t[8] == -1) {
			total_scores = total_scores + 20;
			r_t[8] = total_scores;
		}
		total_scores = total_scores + 10;
		r_t[9] = total_scores;
		return total_scores;
	}
	/// <summary>
	/// 單人模式計分方式
	/// </summary>
	public virtual void single_player ()
	{
		/**
		 * 第一投
		 */
		if (is_first_roll) {
			UnityEngine.Debug.Log("first_player_Rounds_p1start = " + Rounds_p1);
			/**
			 * 如果是spare裡面，接著必須計算下局的的分數
			 */
			if (is_spare_p1) {
				// A spare left the previous frame open; this first roll closes it as 10 plus its
				// pins, so 7/3 followed by 5 writes 15 into frame 0.
				is_spare_p1 = false;
				total_scores_p1 = total_scores_p1 + how_pins_fall + 10;
				p1_r_t[Rounds_p1 - 1] = total_scores_p1;
			}
			/**
			 * 如果是strike，那局數直接進1
			 */
			if (how_pins_fall == 10) {
				/**
				 * 將所有保齡球瓶的數量存在p1_r_1中
				 */
				p1_r_1[Rounds_p1] = how_pins_fall;
				// Reset so the next frame's count starts from zero, since a strike ends the frame
				// with no second roll.
				how_pins_fall = 0;
				if (strike_no1 >= 2) {
					// With two strikes already pending, this third one closes frame Rounds_p1-2.
					// For example, strikes in frames 0, 1 and 2 write 0+10+10+10 = 30 into frame
					// 0.
					is_strike_p1 = false;
					//如果是strike的話，必須計算看看再下兩局裡是不是也有strike，如果有的話，
					//將所有strike裡的分數再加到下兩局的分數裡。
					total_scores_p1 = total_scores_p1 + 10 + p1_r_1[Rounds_p1 - 1] + p1_r_1[Rounds_p1];
					p1_r_t[Rounds_p1 - 2] = total_scores_p1;
				}
				is_first_roll = true;
				//換下一局重新擺設
				resetbottles();
				//換下一局重新計算
				Rounds_p1++;
				//第十局之後沒有下一局，strike就以已投的球計分
				if (Rounds_p1 >= 10) {
					// score_tenth_frame_strike changes p1_r_t in place, and its returned total
					// must replace total_scores_p1.
					total_scores_p1 = score_tenth_frame_strike(p1_r_t, total_scores_p1);
				}
				//偵測是否已經有進strike，如果沒有的話，這一局將是strike
				is_strike_p1 = true;
				// Counts consecutive strikes; at 2 or more, the next first roll closes frame
				// Rounds_p1-2, as 30 on a strike or as 20 plus the pins on any other roll.
				strike_no1++;
			} else {
				/**
				 * 除non strike之外，就一般情況，將第一次投的保齡球數量存到p1_r_1裡
				 */
				p1_r_1[Rounds_p1] = how_pins_fall;
				//前兩局都是strike的話，前前局的分數加上這一投
				if (strike_no1 >= 2) {
					// Continuing the example: after strikes in frames 0 to 2, a first roll of 6 in
					// frame 3 writes 30+20+6 = 56 into frame 1. how_pins_fall is not reset, so the
					// second roll reads the cumulative count.
					total_scores_p1 = total_scores_p1 + 20 + how_pins_fall;
					p1_r_t[Rounds_p1 - 2] = total_scores_p1;
				}
				//換下一局重新計算第二局的保齡球數量
				is_first_roll = false;
			}
			text_total_.text = "" + total_scores_p1;
			UnityEngine.Debug.Log("first_player_Rounds_p1end = " + Rounds_p1);
			/**
			 * 判斷是否已經玩到最後一局，如果10局都玩完的話，彈出結算畫面
			 */
			if (Rounds_p1 >= 10) {
				// Frame index 10 ends the game. "bestscore" in PlayerPrefs is replaced only when
				// beaten, and timeScale 0 stops scaled time.
				UnityEngine.Debug.Log("game over");
				window_gameover_single_player.active = true;
				text_single_player_uscore.text = "" + total_scores_p1;
				if (UnityEngine.PlayerPrefs.GetInt("bestscore") < total_scores_p1) {
					UnityEngine.PlayerPrefs.SetInt("bestscore", total_scores_p1);
				}
				text_single_player_bscore.text = "" + UnityEngine.PlayerPrefs.GetInt("bestscore");
				//遊戲結束暫停時間
				UnityEngine.Time.timeScale = 0;
				if (UnityEngine.PlayerPrefs.GetInt("sound") == 1) {
					audio.PlayOneShot(audio_gameover);
				}
			}
		} else {
			/**
			 * 第二投
			 */
			strike_no1 = 0;
			UnityEngine.Debug.Log("second_player_Rounds_p1start = " + Rounds_p1);
			// The second roll's pins are the cumulative count minus the first roll: a first roll
			// of 6 and a count of 9 stores 3.
			p1_r_2[Rounds_p1] = how_pins_fall - p1_r_1[Rounds_p1];
			is_first_roll = true;
			//如果是spare的話，第二投進入這個if
			if (how_pins_fall == 10) {
				is_spare_p1 = true;
			}
			if (is_strike_p1) {
				is_strike_p1 = false;
				// In the example, the strike in frame 2 closes at 56+10+6+3 = 75, then frame 3
				// itself closes at 75+9 = 84.
				total_scores_p1 = total_scores_p1 + 10 + p1_r_1[Rounds_p1] + p1_r_2[Rounds_p1];
				p1_r_t[Rounds_p1 - 1] = total_scores_p1;
			}
			//如果是非spare的話，纔把總分計算；第十局之後沒有下一局，spare也在這裡計算
			if (!is_spare_p1 || Rounds_p1 >= 9) {
				// In the tenth frame (index 9) a spare has no later frame to wait for, so it is
				// totaled at once as 10.
				total_scores_p1 = total_scores_p1 + p1_r_1[Rounds_p1] + p1_r_2[Rounds_p1];
				p1_r_t[Rounds_p1] = total_scores_p1;
			}
			//換下一局
			Rounds_p1++;
			// Reset only after the count has been split into rolls, so the next frame starts from
			// zero.
			how_pins_fall = 0;
			text_total_.text = "" + total_scores_p1;
			UnityEngine.Debug.Log("second_player_Rounds_p1end = " + Rounds_p1);
			//判斷是否已經玩到最後一局，如果10局都玩完的話，彈出結算畫面
			if (Rounds_p1 >= 10) {
				UnityEngine.Debug.Log("game over");
				window_gameover_single_player.active = true;
				text_single_player_uscore.text = "" + total_scores_p1;
				if (UnityEngine.PlayerPrefs.GetInt("bestscore") < total_scores_p1) {
					UnityEngine.PlayerPrefs.SetInt("bestscore", total_scores_p1);
				}
				text_single_player_bscore.text = "" + UnityEngine.PlayerPrefs.GetInt("bestscore");
				//遊戲暫停
				UnityEngine.Time.timeScale = 0;
				if (UnityEngine.PlayerPrefs.GetInt("sound") == 1) {
					audio.PlayOneShot(audio_gameover);
				}
			}
		}
		//每次計分後透過Show_score_player_1立刻顯示出來
		Show_score_player_1();
	}
	/// <summary>
	/// 雙人計分方式
	/// </summary>
	public virtual void double_player ()
	{
		if (user_type == User.first_user) {
			// StartCoroutine runs the coroutine up to its first yield before returning, so the
			// values logged or shown here already include this roll.
			StartCoroutine_Auto(double_player_first_user());
			UnityEngine.Debug.Log("totalplayer1 = " + total_scores_p1);
		}
		else{
			if (user_type == User.seconds_user) {
				StartCoroutine_Auto(double_player_seconds_user());
				text_total_.text = "" + total_scores_p2;
				UnityEngine.Debug.Log("totalplayer2 = " + total_scores_p2);
			}
		}
	}
	/// <summary>
	/// Scores the first player's roll in two-player mode the same way single_player does, but hands
	/// the turn to the second player once the frame ends.
	/// </summary>
	public virtual System.Collections.IEnumerator double_player_first_user ()
	{
		//第一輪
		if (is_first_roll) {
			/**
			 * 如果是spare裡面，接著必須計算下局的的分數
			 */
			if (is_spare_p1) {
				is_spare_p1 = false;
				total_scores_p1 = total_scores_p1 + how_pins_fall + 10;
				p1_r_t[Rounds_p1 - 1] = total_scores_p1;
			}
			if (how_pins_fall == 10) {
				//如果是strike，那局數直接進1
				p1_r_1[Rounds_p1] = how_pins_fall;
				how_pins_fall = 0;
				if (strike_no1 >= 2) {
					is_strike_p1 = false;
					//如果是strike的話，必須計算看看再下兩局裡是不是也有strike，如果有的話，
					//將所有strike裡的分數再加到下兩局的分數裡。
					total_scores_p1 = total_scores_p1 + 10 + p1_r_1[Rounds_p1 - 1] + p1_r_1[Rounds_p1];
					p1_r_t[Rounds_p1 - 2] = total_scores_p1;
				}
				is_first_roll = true;
				//換下一局
				Rounds_p1++;
				//第十局之後沒有下一局，strike就以已投的球計分
				if (Rounds_p1 >= 10) {
					total_scores_p1 = score_tenth_frame_strike(p1_r_t, total_scores_p1);
				}
				//偵測是否已經有進strike，如果沒有的話，這一局將是strike
				is_strike_p1 = true;
				text_total_.text = "" + total_scores_p1;
				Show_score_player_1();
				// The one-second wait, in scaled time, keeps the strike shown before the rack
				// resets and the table switches to the second player.
				yield return new UnityEngine.WaitForSeconds(1);
				//遊戲暫時停止，直到1秒後才會執行下列程式
				//換下一局換人
				resetbottles();
				user_type = User.seconds_user;
				//更改第二玩家字樣
				text_User_.text = "P2";
				//顯示第二玩家分數
				Show_score_player_2();
				strike_no1++;
			} else {
				//從第一投中擊中球瓶的數量為局分數，存在plr_1中，如果是歸零的話，就代表沒有strike
				p1_r_1[Rounds_p1] = how_pins_fall;
				//前兩局都是strike的話，前前局的分數加上這一投
				if (strike_no1 >= 2) {
					total_scores_p1 = total_scores_p1 + 20 + how_pins_fall;
					p1_r_t[Rounds_p1 - 2] = total_scores_p1;
				}
				//換下一局吧
				is_first_roll = false;
				//顯示第一位玩家這局比賽中擊中球瓶的數量有多少
				Show_score_player_1();
			}
			text_total_.text = "" + total_scores_p1;
		} else {
			/**
			 * 第二投
			 */
			p1_r_2[Rounds_p1] = how_pins_fall - p1_r_1[Rounds_p1];
			is_first_roll = true;
			strike_no1 = 0;
			//如果是spare的話，第二投進入這個if
			if (how_pins_fall == 10) {
				is_spare_p1 = true;
			}
			if (is_strike_p1) {
				is_strike_p1 = false;
				total_scores_p1 = total_scores_p1 + 10 + p1_r_1[Rounds_p1] + p1_r_2[Rounds_p1];
				p1_r_t[Rounds_p1 - 1] = total_scores_p1;
			}
			//如果是非spare的話，纔把總分計算；第十局之後沒有下一局，spare也在這裡計算
			if (!is_spare_p1 || Rounds_p1 >= 9) {
				total_scores_p1 = total_scores_p1 + p1_r_1[Rounds_p1] + p1_r_2[Rounds_p1];
				p1_r_t[Rounds_p1] = total_scores_p1;
			}
			//換下一局
			Rounds_p1++;
			how_pins_fall = 0;
			text_total_.text = "" + total_scores_p1;
			//顯示第一位玩家這局比賽中擊中球瓶的數量有多少
			Show_score_player_1();
			yield return new UnityEngine.WaitForSeconds(1);
			//遊戲暫時停止，直到1秒後才會執行下列程式
			//換下一局換人，換分數
			user_type = User.seconds_user;
			text_User_.text = "P2";
			Show_score_player_2();
			text_total_.text = "" + total_scores_p2;
		}
	}
	/// <summary>
	/// Game over is checked only here, because the second player bowls last in each round.
	/// </summary>
	public virtual System.Collections.IEnumerator double_player_seconds_user ()
	{
		//第一輪
		if (is_first_roll) {
			/**
			 * 如果是spare裡面，接著必須計算下局的的分數
			 */
			if (is_spare_p2) {
				is_spare_p2 = false;
				total_scores_p2 = total_scores_p2 + how_pins_fall + 10;
				p2_r_t[Rounds_p2 - 1] = total_scores_p2;
			}
			/**
			 * 如果是strike，那局數直接進1
			 */
			if (how_pins_fall == 10) {
				p2_r_1[Rounds_p2] = how_pins_fall;
				how_pins_fall = 0;
				if (strike_no2 >= 2) {
					is_strike_p2 = false;
					//如果是strike的話，必須計算看看再下兩局裡是不是也有strike，如果有的話，
					//將所有strike裡的分數再加到下兩局的分數裡。
					total_scores_p2 = total_scores_p2 + 10 + p2_r_1[Rounds_p2 - 1] + p2_r_1[Rounds_p2];
					p2_r_t[Rounds_p2 - 2] = total_scores_p2;
				}
				is_first_roll = true;
				Rounds_p2++;
				//第十局之後沒有下一局，strike就以已投的球計分
				if (Rounds_p2 >= 10) {
					total_scores_p2 = score_tenth_frame_strike(p2_r_t, total_scores_p2);
				}
				//偵測是否已經有進strike，如果沒有的話，這一局將是strike
				is_strike_p2 = true;
				text_total_.text = "" + total_scores_p2;
				Show_score_player_2();
				yield return new UnityEngine.WaitForSeconds(1);
				//遊戲暫時停止，直到1秒後才會執行下列程式
				//換下一局換人
				resetbottles();
				user_type = User.first_user;
				text_User_.text = "P1";
				Show_score_player_1();
				strike_no2++;
			} else {
				//從第一投中擊中球瓶的數量為局分數，存在plr_1中，如果是歸零的話，就代表沒有strike
				p2_r_1[Rounds_p2] = how_pins_fall;
				//前兩局都是strike的話，前前局的分數加上這一投
				if (strike_no2 >= 2) {
					total_scores_p2 = total_scores_p2 + 20 + how_pins_fall;
					p2_r_t[Rounds_p2 - 2] = total_scores_p2;
				}
				//換下一局吧
				is_first_roll = false;
				//顯示第二位玩家這局比賽中擊中球瓶的數量有多少
				Show_score_player_2();
			}
			text_total_.text = "" + total_scores_p2;
			// A strike in the tenth frame has already raised Rounds_p2 to 10, so the game can end
			// after this first roll.
			if (Rounds_p2 >= 10) {
				if (UnityEngine.PlayerPrefs.GetInt("sound") == 1) {
					audio.PlayOneShot(audio_gameover);
				}
				window_gameover_double_player.active = true;
				text_double_player_p1score.text = "" + total_scores_p1;
				text_double_player_p2score.text = "" + total_scores_p2;
				UnityEngine.Time.timeScale = 0;
			}
		} else {
			/**
			 * 第二投
			 */
			p2_r_2[Rounds_p2] = how_pins_fall - p2_r_1[Rounds_p2];
			is_first_roll = true;
			strike_no2 = 0;
			//如果是spare的話，第二投進入這個if
			if (how_pins_fall == 10) {
				is_spare_p2 = true;
			}
			if (is_strike_p2) {
				is_strike_p2 = false;
				total_scores_p2 = total_scores_p2 + 10 + p2_r_1[Rounds_p2] + p2_r_2[Rounds_p2];
				p2_r_t[Rounds_p2 - 1] = total_scores_p2;
			}
			//如果是非spare的話，纔把總分計算；第十局之後沒有下一局，spare也在這裡計算
			if (!is_spare_p2 || Rounds_p2 >= 9) {
				total_scores_p2 = total_scores_p2 + p2_r_1[Rounds_p2] + p2_r_2[Rounds_p2];
				p2_r_t[Rounds_p2] = total_scores_p2;
			}
			//換下一局
			Rounds_p2++;
			how_pins_fall = 0;
			text_total_.text = "" + total_scores_p2;
			Show_score_player_2();
			yield return new UnityEngine.WaitForSeconds(1);
			// Checked after the pause so the last frame stays visible for one second before the
			// window opens and time stops.
			if (Rounds_p2 >= 10) {
				if (UnityEngine.PlayerPrefs.GetInt("sound") == 1) {
					audio.PlayOneShot(audio_gameover);
				}
				window_gameover_double_player.active = true;
				text_double_player_p1score.text = "" + total_scores_p1;
				text_double_player_p2score.text = "" + total_scores_p2;
				UnityEngine.Time.timeScale = 0;
			}
			UnityEngine.Debug.Log("game over");
			//遊戲暫時停止，直到1秒後才會執行下列程式
			//換下一局換人和換分數
			user_type = User.first_user;
			text_User_.text = "P1";
			Show_score_player_1();
			text_total_.text = "" + total_scores_p1;
		}
	}
	/// <summary>
	/// 被撞倒的球瓶將被刪除
	/// </summary>
	public virtual void destroy_pin ()
	{
		// After a first roll, fallen pins are destroyed by name and their GUI pins hidden so the
		// standing ones remain for the second roll. After a second roll the rack is rebuilt before
		// scoring.
		if (is_first_roll) {
			no = 0;
			for(; no < 10; no++) {
				if(is_collide_with_ground[no]) {
					UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("Bowling_Pin_" + (no + 1)).gameObject);
					gui_bottle[no].active = false;
				}
			}
		} else {
			resetbottles();
		}   
		//計分
		set_scores();
	}
	/// <summary>
	/// 如果接下來將進行下一局了，將會把先前刪除的所有球瓶重新建立
	/// </summary>
	public virtual void resetbottles ()
	{
		// Finds the old rack by its "Pins" name, clones a fresh one, clears the ground flags and
		// shows every GUI pin. how_pins_fall is left for the scoring code to reset.
		UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("Pins"));
		model = (UnityEngine.GameObject) UnityEngine.Object.Instantiate(Pins, UnityEngine.Vector3.zero, transform.rotation);
		model.gameObject.name = "Pins";
		for (int x = 0; x < 10; x++) {
			is_collide_with_ground[x] = false;
			gui_bottle[x].active = true;
			model_bottle[x] = UnityEngine.GameObject.Find("Bowling_Pin_" + (x + 1)).gameObject;
		}
	}
}
