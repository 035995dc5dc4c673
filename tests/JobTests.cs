using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

// The engine's state is static: one test at a time, each from a fresh start of the host.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class JobTests
{
	/// <summary>
	/// Debug.Log writes through Console.WriteLine, so every log line of the engine and the scripts
	/// collects here.
	/// </summary>
	readonly StringWriter output = new StringWriter();

	public JobTests()
	{
		// Must come before Host.Start so that anything printed during start-up is also captured
		// and counted by Printed.
		Console.SetOut(output);
		Host.Start();
	}

	static void Play(params string[] commands) { foreach (string c in commands) Host.Command(c); }
	/// <summary>
	/// GameObject.Find matches only objects that are active and whose parents are all active, so a
	/// hidden or destroyed object counts as not shown. A name with a slash matches the end of the
	/// object's path, as in "window_pause/btn_Resume".
	/// </summary>
	static bool Shown(string name) { return GameObject.Find(name) != null; }
	/// <summary>
	/// Finds the object and reads its GUITexture's texture name; it throws if the object isn't
	/// shown or has no GUITexture.
	/// </summary>
	static string Texture(string name) { return GameObject.Find(name).GetComponent<GUITexture>().texture.name; }
	static string Text(string name)
	{
		GameObject go = GameObject.Find(name);
		// Prefers a GUIText and otherwise reads a TextMesh, so one helper covers both the screen
		// labels and the sheet's in-world text.
		return go.GetComponent<GUIText>() != null ? go.GetComponent<GUIText>().text : go.GetComponent<TextMesh>().text;
	}
	/// <summary>
	/// IsPlaying is true only while the clip is the last one played and its remaining time is above
	/// zero; clips run down only on active objects and by time scaled with Time.timeScale.
	/// </summary>
	static bool Playing(string name, string clip) { return GameObject.Find(name).animation.IsPlaying(clip); }
	static bool Music(string name) { return GameObject.Find(name).GetComponent<AudioSource>().isPlaying; }
	/// <summary>
	/// Counts whole lines equal to the given text. The optional carriage return allows for Windows
	/// line endings, and the count covers all output since the constructor.
	/// </summary>
	int Printed(string line) { return Regex.Matches(output.ToString(), "^" + Regex.Escape(line) + "\r?$", RegexOptions.Multiline).Count; }

	// A roll of the bowling sheet: the pins leave the trigger, then the lane's reset scores it.
	static void Roll(params int[] pins)
	{
		foreach (int n in pins) Host.Command("exit Cube Cylinder_" + n);
		Host.Command("send Cube destroy_pin");
	}
	/// <summary>
	/// Pin numbers 1 to 10, one roll that knocks every pin down.
	/// </summary>
	static readonly int[] all = Enumerable.Range(1, 10).ToArray();

	[Fact]
	public void Speaker_turns_the_music_off_and_on()
	{
		// PlayerPrefs.GetInt gives 0 for a missing key, so a 1 here means the key was already set
		// during start-up.
		Assert.Equal(1, PlayerPrefs.GetInt("sound"));
		Assert.True(Music("Music"));
		Play("click speaker");
		Assert.Equal(0, PlayerPrefs.GetInt("sound"));
		Assert.Equal("speaker_1", Texture("speaker"));
		Assert.False(Music("Music"));
		Play("click speaker");
		Assert.Equal(1, PlayerPrefs.GetInt("sound"));
		Assert.Equal("speaker_0", Texture("speaker"));
		Assert.True(Music("Music"));
		// Two clicks on the speaker yield exactly one "sound click" line, not two.
		Assert.Equal(1, Printed("sound click"));
	}

	[Fact]
	public void Speaker_does_nothing_while_a_child_window_is_open()
	{
		// With the credit window open, the speaker click must change neither the pref nor the
		// texture.
		Play("click btn_credit", "click speaker");
		Assert.Equal(1, PlayerPrefs.GetInt("sound"));
		Assert.Equal("speaker_0", Texture("speaker"));
	}

	[Fact]
	public void Background_music_plays_only_when_sound_is_on()
	{
		Play("click btn_gamemode");
		Assert.True(Music("background music"));
		Play("click btn_back", "click speaker", "click btn_gamemode");
		Assert.False(Music("background music"));
	}

	[Fact]
	public void Menu_buttons_light_up_show_windows_open_addresses_and_load_levels()
	{
		// Hovering swaps the texture to the _1 variant and plays the click sound once; leaving
		// restores _0.
		Play("send btn_score OnMouseEnter");
		Assert.Equal("btn_score_1", Texture("btn_score"));
		Assert.Equal(1, Printed("sound click"));
		Play("send btn_score OnMouseExit");
		Assert.Equal("btn_score_0", Texture("btn_score"));
		Play("click btn_score");
		Assert.True(Shown("window_score"));
		Play("click btn_moregames", "click btn_rateus");
		Assert.Equal(1, Printed("open https://play.google.com/store/apps/developer?id=Sample+Studio"));
		Assert.Equal(1, Printed("open https://play.google.com/store/apps/details?id=com.example.realflickskeeball"));
		Play("click btn_shop");
		// The shop button loads the ball selection level.
		Assert.Equal("Select_scene", Application.loadedLevelName);
	}

	[Fact]
	public void Play_loads_the_lane_and_Back_the_main_menu()
	{
		Play("click btn_play");
		Assert.Equal("GamePlay 1", Application.loadedLevelName);
		Play("click btn_Pause", "click btn_Mainmenu", "click btn_gamemode");
		Assert.Equal("Select_player_mode", Application.loadedLevelName);
		Play("click btn_back");
		Assert.Equal("MAIN_menu", Application.loadedLevelName);
	}

	[Fact]
	public void Game_mode_sets_the_play_status_and_loads_the_lane()
	{
		Play("click btn_gamemode", "click btn_double");
		Assert.Equal(Status.Double_player, set_socre.play_status);
		Assert.Equal("GamePlay 1", Application.loadedLevelName);
	}

	[Fact]
	public void Team_play_shows_loading_and_loads_the_lane_after_a_second()
	{
		// The level name is unchanged right after the click; the lane is expected only after about
		// a second of frames.
		Play("click selectionmenu/btn_team_Play");
		Assert.Equal("MAIN_menu", Application.loadedLevelName);
		Play("wait 0.9");
		Assert.Equal("GamePlay 1", Application.loadedLevelName);
	}

	[Fact]
	public void Team_back_closes_the_window_and_shows_the_players_flag()
	{
		// The flag texture is named from the pref value, so team 3 gives "flag_3".
		PlayerPrefs.SetInt("playerteam", 3);
		Play("click selectionmenu/btn_team_Back", "wait 1");
		Assert.False(Shown("selectionmenu"));
		Assert.Equal("flag_3", Texture("flag"));
		Assert.True(Playing("GameObject/btn_play", "btn_play_normal"));
		Assert.True(Playing("GameObject/btn_team", "btn_team_normal"));
		Assert.True(Playing("GameObject/btn_setting", "btn_setting_normal"));
	}

	[Fact]
	public void Player_flag_up_skips_the_opponents_flag_and_is_shown()
	{
		// The main flag changes at once, while the menu's player flag first plays "player_out" and
		// shows the new texture only after 0.6 seconds, with "player_in".
		Play("click btn_p_up");
		Assert.Equal(2, PlayerPrefs.GetInt("playerteam"));
		Assert.Equal("flag_2", Texture("flag"));
		Assert.True(Playing("selectionmenu/player", "player_out"));
		Play("wait 0.6");
		Assert.Equal("flag_2", Texture("selectionmenu/player"));
		Assert.True(Playing("selectionmenu/player", "player_in"));
	}

	[Fact]
	public void Flags_skip_the_other_side_and_stop_at_the_ends()
	{
		// Expected ends: the player's team stops at 0 and the opponent's at 1 when lowered, and
		// six raises stop the opponent at 5.
		Play("click btn_p_down", "click btn_op_down", "wait 1");
		Assert.Equal(0, PlayerPrefs.GetInt("playerteam"));
		Assert.Equal(1, PlayerPrefs.GetInt("oppentsteam"));
		for (int i = 0; i < 6; i++) Play("click btn_op_up", "wait 1");
		Assert.Equal(5, PlayerPrefs.GetInt("oppentsteam"));
		Assert.Equal("flag_5", Texture("selectionmenu/opponent"));
		for (int i = 0; i < 5; i++) Play("click btn_p_up", "wait 1");
		// Five raises from 0 end at 4, because 5 is the opponent's team. Later the opponent goes
		// from 5 down to 3 past the player's 4, and the player goes from 4 down to 2 past the
		// opponent's 3.
		Assert.Equal(4, PlayerPrefs.GetInt("playerteam"));
		Play("click btn_op_down", "wait 1");
		Assert.Equal(3, PlayerPrefs.GetInt("oppentsteam"));
		Play("click btn_p_down", "wait 1");
		Assert.Equal(2, PlayerPrefs.GetInt("playerteam"));
	}

	[Fact]
	public void Arrows_step_through_the_scenes_and_stop_at_the_ends()
	{
		// Going back from the first scene stays at scene_0; three steps forward stop at 2, the
		// last scene.
		Play("click arrow_Back");
		Assert.Equal("scene_0", Texture("scene"));
		for (int i = 0; i < 3; i++) Play("click arrow_Next");
		Assert.Equal(2, PlayerPrefs.GetInt("evirnment"));
		Assert.Equal("scene_2", Texture("scene"));
		Play("click arrow_Back");
		Assert.Equal(1, PlayerPrefs.GetInt("evirnment"));
		Assert.Equal("scene_1", Texture("scene"));
	}

	[Fact]
	public void Choosing_a_ball_lights_and_spins_it_and_offers_buy_or_ok()
	{
		Play("click btn_shop", "click ball_3");
		// Only the chosen ball's light is active, and only that ball spins at 200 while the other
		// five keep 10.
		Assert.Equal(new[] { "light_3" }, Enumerable.Range(0, 6).Select(i => "light_" + i).Where(Shown));
		Assert.Equal(new[] { 10, 10, 10, 200, 10, 10 }, Enumerable.Range(0, 6).Select(i => GameObject.Find("ball_" + i).GetComponent<Rotate>().speed));
		Assert.Equal(3, PlayerPrefs.GetInt("current ball"));
		Assert.Equal(3, PlayerPrefs.GetInt("Ballm"));
		Assert.True(Shown("btn_buy"));
		Assert.False(Shown("btn_ok"));
		Play("click ball_0");
		Assert.False(Shown("light_3"));
		Assert.True(Shown("btn_ok"));
		Assert.False(Shown("btn_buy"));
	}

	[Fact]
	public void Buying_a_ball_pays_its_price_and_unlocks_it()
	{
		// Worked price: 120 tickets minus ball 2's price leave 20, so that ball costs 100.
		PlayerPrefs.SetInt("alltickets", 120);
		Play("click btn_shop", "click ball_2", "click btn_buy");
		Assert.Equal(20, PlayerPrefs.GetInt("alltickets"));
		Assert.Equal(1, PlayerPrefs.GetInt("isunlockball2"));
		Assert.Equal("20", Text("text_totalticket"));
		Assert.False(Shown("price_2"));
		Assert.True(Shown("btn_ok"));
		Play("click btn_ok");
		Assert.Equal("MAIN_menu", Application.loadedLevelName);
		Assert.Equal(1, Printed("ad stand-in: AdMob interstitial asked for, none shown"));
		Play("click btn_shop");
		Assert.False(Shown("price_2"));
		Assert.True(Shown("price_3"));
		Assert.Equal("20", Text("text_totalticket"));
	}

	[Fact]
	public void Too_few_tickets_buy_nothing()
	{
		// Ball 1 costs more than 40 tickets: the buy plays the not-enough clip and changes no
		// pref.
		PlayerPrefs.SetInt("alltickets", 40);
		Play("click btn_shop", "click ball_1", "click btn_buy");
		Assert.True(Playing("text_not enough money", "ani notenoughticket"));
		Assert.Equal(40, PlayerPrefs.GetInt("alltickets"));
		Assert.Equal(0, PlayerPrefs.GetInt("isunlockball1"));
		Assert.True(Shown("price_1"));
		Assert.True(Shown("btn_buy"));
	}

	[Fact]
	public void A_swipe_throws_the_chosen_ball_and_moves_the_markers()
	{
		PlayerPrefs.SetInt("current ball", 2);
		PlayerPrefs.SetInt("Ballm", 2);
		Play("click btn_play", "swipe 0 5 0 20");
		// Instantiate names a copy after its template with "(Clone)" appended, which is how the
		// thrown ball is found.
		GameObject thrown = GameObject.Find("ball(Clone)");
		Assert.Equal("ball_2", thrown.renderer.material.name);
		Assert.Equal("ball", thrown.tag);
		Assert.Equal("9", Text("text_totalball"));
		// The multiplier marker sits over the hole whose index throwAllBall.randdom_multiple
		// holds, compared by x only.
		Assert.Equal(GameObject.Find("hole_" + throwAllBall.randdom_multiple).transform.position.x, GameObject.Find("extra_multiple").transform.position.x);
		Play("swipe 0 5 0 20");
		Assert.Equal("8", Text("text_totalball"));
		Assert.Equal(GameObject.Find("hole_" + throwAllBall.no_extraball).transform.position.x, GameObject.Find("extraball").transform.position.x);
	}

	[Fact]
	public void A_short_swipe_throws_nothing()
	{
		// A swipe from 5 to 8 is too short to throw: no clone appears and all 10 balls remain.
		Play("click btn_play", "swipe 0 5 0 8");
		Assert.False(Shown("ball(Clone)"));
		Assert.Equal("10", Text("text_totalball"));
	}

	[Fact]
	public void The_last_ball_ends_the_game_and_saves_score_and_tickets()
	{
		// Worked tickets: 7 saved plus the 5 that one ticket hole gives make the 12 checked below.
		PlayerPrefs.SetInt("alltickets", 7);
		Play("click btn_play", "swipe 0 5 0 20");
		Play("enter hole_" + throwAllBall.no_ticket + " ball(Clone)");
		while (Text("text_totalball") != "0") Play("swipe 0 5 0 20");
		string score = Text("text_score");
		// The end window shows only after this wait, with the score and tickets and without the
		// resume button.
		Play("wait 3.6");
		Assert.True(Shown("window_pause"));
		Assert.Equal(score, Text("window_pause/text_scores"));
		Assert.Equal(score, "" + PlayerPrefs.GetInt("highscore"));
		Assert.Equal(12, PlayerPrefs.GetInt("alltickets"));
		Assert.Equal("12", Text("window_pause/text_totalticket"));
		Assert.False(Shown("window_pause/btn_Resume"));
		Assert.Equal(1, Printed("ad stand-in: ChartBoost ad asked for, none shown"));
		// After the game has ended, a further swipe throws nothing and the count stays at "0".
		Play("click window_pause/btn_facebook", "swipe 0 5 0 20");
		Assert.Equal(1, Printed("open https://www.facebook.com/examplegamestudio"));
		Assert.Equal("0", Text("text_totalball"));
	}

	[Fact]
	public void A_ball_scores_its_hole_once_and_a_100_hole_shakes_the_camera()
	{
		// The second entry into the same hole must not score again; the ball's tag goes from
		// "ball" to "default", and a 100-point hole starts the camera shake clip.
		Play("click btn_play", "swipe 0 5 0 20", "enter hole_6 ball(Clone)", "enter hole_6 ball(Clone)");
		Assert.Equal("100", Text("text_score"));
		Assert.Equal("default", GameObject.Find("ball(Clone)").tag);
		Assert.True(Playing("Main Camera", "cameravibrator"));
	}

	[Fact]
	public void Marked_holes_raise_the_multiplier_add_a_ball_and_add_tickets()
	{
		Play("click btn_play", "swipe 0 5 0 20");
		int multiple = throwAllBall.randdom_multiple;
		Play("enter hole_" + multiple + " ball(Clone)");
		Assert.Equal("2x", Text("text_multiple"));
		Assert.False(Shown("extra_multiple"));
		Play("swipe 0 5 0 20");
		Play("enter hole_" + throwAllBall.no_extraball + " ball(Clone)");
		Assert.Equal("9", Text("text_totalball"));
		Assert.False(Shown("extraball"));
		Assert.True(Playing("gui_extraball", "ani extraball"));
		Play("swipe 0 5 0 20");
		int ticket = throwAllBall.no_ticket;
		int score = int.Parse(Text("text_score"));
		Play("enter hole_" + ticket + " ball(Clone)");
		Assert.Equal(5, GameObject.Find("bowlingPanelModel").GetComponent<throwAllBall>().total_ticket);
		// With the 2x multiplier, the score grows by twice the hole's own score value.
		Assert.Equal(score + 2 * GameObject.Find("hole_" + ticket).GetComponent<call_particals>().scores, int.Parse(Text("text_score")));
		Assert.True(Playing("gui_ticket", "ani ticket"));
		Assert.Equal(GameObject.Find("hole_" + throwAllBall.no_ticket).transform.position.x, GameObject.Find("extra_ticket").transform.position.x);
	}

	[Fact]
	public void A_hole_effect_hides_itself_when_its_clip_ends()
	{
		Play("click btn_play", "swipe 0 5 0 20", "enter hole_1 ball(Clone)");
		Assert.True(Shown("particals_score(Clone)"));
		// The effect's object stops counting as shown once its clip has run out within half a
		// second.
		Play("wait 0.5");
		Assert.False(Shown("particals_score(Clone)"));
	}

	[Fact]
	public void Pause_stops_time_and_throwing_until_resumed()
	{
		Play("click btn_play", "click btn_Pause");
		// Engine.Frame multiplies each frame's time by Time.timeScale, so at 0 no clip or
		// coroutine wait runs down while paused.
		Assert.Equal(0, Time.timeScale);
		Assert.True(Shown("window_pause/btn_Resume"));
		Assert.False(Shown("window_pause/btn_facebook"));
		Assert.Equal("0", Text("window_pause/text_scores"));
		Play("swipe 0 5 0 20", "click window_pause/btn_Resume");
		Assert.Equal(1, Time.timeScale);
		Assert.False(Shown("window_pause"));
		Assert.False(Shown("ball(Clone)"));
		// Right after resuming, a swipe still throws nothing; after 0.2 seconds it does.
		Play("wait 0.2", "swipe 0 5 0 20");
		Assert.True(Shown("ball(Clone)"));
	}

	[Fact]
	public void Pause_menu_replays_and_goes_to_the_main_menu()
	{
		Play("click btn_play", "click btn_Pause", "click window_pause/btn_replay");
		Assert.Equal(1, Time.timeScale);
		Assert.Equal("GamePlay 1", Application.loadedLevelName);
		Play("click btn_Pause", "click window_pause/btn_Mainmenu");
		Assert.Equal("MAIN_menu", Application.loadedLevelName);
	}

	[Fact]
	public void The_lane_ball_shows_the_chosen_ball()
	{
		PlayerPrefs.SetInt("Ballm", 4);
		Play("click btn_play");
		Assert.Equal("ball_4", GameObject.Find("ball").renderer.material.name);
	}

	[Fact]
	public void Falling_pins_count_once_and_ten_on_the_first_roll_is_a_strike()
	{
		// Leaving the trigger twice with the same pin counts it once, hides that pin, and is not
		// yet a strike.
		Play("click btn_play", "exit Cube Cylinder_1", "exit Cube Cylinder_1");
		Assert.Equal(1, GameObject.Find("Cube").GetComponent<set_socre>().how_pins_fall);
		Assert.False(Shown("pin_1"));
		Assert.False(Shown("strike"));
		foreach (int n in all) Play("exit Cube Cylinder_" + n);
		Assert.True(Shown("strike"));
		// Eleven pin exits play "sound pins fall" only once.
		Assert.Equal(1, Printed("sound pins fall"));
	}

	[Fact]
	public void Ten_after_the_second_roll_is_a_spare_and_a_strike_after_two_running_a_turkey()
	{
		Play("click btn_gamemode", "click btn_single");
		Roll(1, 2, 3);
		Roll(4, 5, 6, 7, 8, 9, 10);
		Assert.True(Shown("spare"));
		Roll(all);
		Roll(all);
		Assert.False(Shown("turkey"));
		Roll(all);
		Assert.True(Shown("turkey"));
	}

	[Fact]
	public void The_sheet_shows_strikes_spares_and_frame_totals()
	{
		Play("click btn_gamemode", "click btn_single");
		foreach (int n in all) Play("exit Cube Cylinder_" + n);
		// The sheet's first mark appears between 3.8 and 4.0 seconds after the reset message, not
		// before.
		Play("send bowlingPanelModel resetball", "wait 3.8");
		Assert.Equal("", Text("roll1_1"));
		Play("wait 0.2");
		Assert.Equal("X", Text("roll1_1"));
		// The reset stands the pins up again; a roll that names pin 1 hides it.
		Assert.True(Shown("Pins/Bowling_Pin_1"));
		Roll(1, 2, 3);
		Assert.False(Shown("Pins/Bowling_Pin_1"));
		Roll(4, 5, 6, 7, 8, 9, 10);
		Roll(1, 2, 3, 4);
		Roll(5, 6);
		// Worked sheet: a strike followed by 3 and 7 gives 10+3+7 = 20; the spare plus the next
		// ball 4 gives 20+14 = 34; then 4 and 2 give 40. A second ball after a strike shows as a
		// blank.
		Assert.Equal(new[] { "X", " ", "20", "3", "/", "34", "4", "2", "40" },
			new[] { "roll1_1", "roll2_1", "total_1", "roll1_2", "roll2_2", "total_2", "roll1_3", "roll2_3", "total_3" }.Select(Text));
		Assert.Equal("40", Text("text_total"));
		// Strikes wait for the next two balls, a turkey's first is 30; the tenth frame has no next one.
		Roll(all);
		Roll(all);
		Roll(all);
		Roll(1, 2, 3, 4, 5);
		Roll();
		Roll(all);
		Roll(all);
		Roll(1, 2, 3);
		Roll(4, 5, 6, 7, 8, 9, 10);
		// Worked totals: X X X gives 40+30 = 70; X X 5 gives 95; X 5 0 gives 110; 5 and 0 give
		// 115; X X 3 gives 138; X 3 7 gives 158; the tenth frame's spare adds only 10, making 168.
		Assert.Equal(new[] { "70", "95", "110", "115", "138", "158", "168" },
			Enumerable.Range(4, 7).Select(n => Text("total_" + n)));
	}

	[Fact]
	public void A_single_player_game_ends_after_ten_frames()
	{
		Play("click btn_gamemode", "click btn_single");
		// Nine strikes leave the result window hidden; the tenth frame ends the game.
		for (int frame = 0; frame < 9; frame++) Roll(all);
		Assert.False(Shown("window_single_player"));
		Roll(all);
		Assert.True(Shown("window_single_player"));
		// Worked: frames 1 to 8 score 30 each (240), frame 9 scores 20 and frame 10 scores 10,
		// giving 270; the game also sets Time.timeScale to 0.
		Assert.Equal("270", Text("window_single_player/text_userscore"));
		Assert.Equal(270, PlayerPrefs.GetInt("bestscore"));
		Assert.Equal("270", Text("window_single_player/text_bestscore"));
		Assert.Equal(0, Time.timeScale);
	}

	[Fact]
	public void Two_players_take_turns_until_P2s_tenth_frame()
	{
		Play("click btn_gamemode", "click btn_double");
		Roll(all);
		// The turn passes to the other player only after a second; right after the roll the label
		// still reads P1.
		Assert.Equal("P1", Text("text_user"));
		Play("wait 1");
		Assert.Equal("P2", Text("text_user"));
		Roll(1, 2, 3);
		Roll(4, 5, 6, 7, 8, 9, 10);
		// The same sheet labels show the current player's frames: "3" for P2's spare, then "X"
		// again once P1's turn returns.
		Assert.Equal("3", Text("roll1_1"));
		Play("wait 1");
		Assert.Equal("P1", Text("text_user"));
		Assert.Equal("X", Text("roll1_1"));
		// Together with the two turns above and the one below, this makes 20 turns, 10 for each
		// player, so P1 bowls ten strikes (270).
		for (int frame = 0; frame < 17; frame++)
		{
			Roll(all);
			Play("wait 1");
		}
		Assert.False(Shown("window_double_player"));
		Roll(all);
		Play("wait 1");
		Assert.True(Shown("window_double_player"));
		Assert.Equal("270", Text("window_double_player/text_p1score"));
		// Worked: P2's spare followed by a strike scores 20, frames 2 to 8 score 30 each (210),
		// frame 9 scores 20 and frame 10 scores 10, giving 260.
		Assert.Equal("260", Text("window_double_player/text_p2score"));
		Assert.Equal(0, Time.timeScale);
	}

	[Fact]
	public void Two_players_tenth_frame_spares_count_and_the_game_stops()
	{
		Play("click btn_gamemode", "click btn_double");
		for (int turn = 0; turn < 20; turn++)
		{
			// Turns 14 to 17 give both players strikes in frames 8 and 9; every other frame is a
			// spare of 3 then 7.
			if (turn / 2 == 7 || turn / 2 == 8) Roll(all);
			else
			{
				Roll(1, 2, 3);
				Roll(4, 5, 6, 7, 8, 9, 10);
			}
			Play("wait 1");
		}
		// Worked: six spares followed by a 3 score 13 each (78); frame 7's spare followed by a
		// strike scores 20 (98); X X 3 scores 23 (121); X 3 7 scores 20 (141); the tenth frame's
		// spare adds 10, giving 151.
		Assert.Equal("151", Text("window_double_player/text_p1score"));
		Assert.Equal("151", Text("window_double_player/text_p2score"));
		Assert.Equal(0, Time.timeScale);
	}
}
