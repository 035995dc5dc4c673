// The levels, laid out in code in place of Unity's scene files (which are not written): every object that the
// scripts find by name or point to, with blank named placeholders for art, sounds and materials.
using System;
using System.Linq;
using UnityEngine;

public static class Levels
{
	/// <summary>
	/// These six materials are made once, so every GamePlay load hands the same instances to
	/// ch_ball and to the lane.
	/// </summary>
	static Material[] balls = Enumerable.Range(0, 6).Select(i => new Material { name = "ball_" + i }).ToArray();

	/// <summary>
	/// A new object joins the level's top list; setting a parent moves it out of that list into the
	/// parent's children, so its path becomes "parent/name".
	/// </summary>
	static GameObject Make(string name, GameObject parent = null)
	{
		GameObject go = new GameObject(name);
		if (parent != null) go.transform.parent = parent.transform;
		return go;
	}

	/// <summary>
	/// A hidden object stays in the level but is neither found nor updated until a script shows it
	/// again.
	/// </summary>
	static GameObject Hidden(GameObject go) { go.active = false; return go; }
	static Texture2D Tex(string name) { return new Texture2D { name = name }; }
	/// <summary>
	/// Texs("flag", 3) gives flag_0, flag_1 and flag_2.
	/// </summary>
	static Texture2D[] Texs(string name, int count) { return Enumerable.Range(0, count).Select(i => Tex(name + "_" + i)).ToArray(); }
	static AudioClip Sound(string name) { return new AudioClip { name = name }; }
	static Vector3 At(float x, float y, float z) { return new Vector3(x, y, z); }

	static GUIText Text(string name, GameObject parent = null, string text = "")
	{
		GUIText t = Make(name, parent).AddComponent<GUIText>();
		t.text = text;
		return t;
	}

	static GUITexture Picture(string name, GameObject parent = null)
	{
		GUITexture t = Make(name, parent).AddComponent<GUITexture>();
		t.texture = Tex(name);
		return t;
	}

	/// <summary>
	/// Each clip is registered with 0.5 seconds and plays only when a script calls Play or
	/// playAutomatically starts it.
	/// </summary>
	static Animation Clips(GameObject go, params string[] names)
	{
		Animation a = go.AddComponent<Animation>();
		foreach (string name in names) a.clips[name] = 0.5f;
		return a;
	}

	/// <summary>
	/// A marker has a renderer but no collider, so a ray never hits it unless a collider with a
	/// size is added.
	/// </summary>
	static GameObject Marker(string name, Vector3 position)
	{
		GameObject go = Make(name);
		go.AddComponent<Renderer>().material = new Material { name = name };
		go.transform.position = position;
		return go;
	}

	// A button: a picture that can be clicked, a sound source and its script.
	static T Button<T>(string name, GameObject parent = null) where T : MonoBehaviour, new()
	{
		GameObject go = Picture(name, parent).gameObject;
		// The texture takes the name of the first of Texs(name, 2), so show prints the same name
		// whether the button starts with it or a script sets that texture back.
		go.GetComponent<GUITexture>().texture = Tex(name + "_0");
		go.AddComponent<AudioSource>();
		return go.AddComponent<T>();
	}

	/// <summary>
	/// window goes into the script's gameobject field; where it is loading, several buttons share
	/// the same hidden object.
	/// </summary>
	static menubtns Menu(string name, Btn type, GameObject window, GameObject parent = null)
	{
		menubtns b = Button<menubtns>(name, parent);
		b.BtnType = type;
		b.level_guitexture = b.GetComponent<GUITexture>();
		b.level_tex2d = Texs(name, 2);
		b.click_BtnSound = Sound("click");
		b.swipeSound = Sound("swipe");
		b.gameobject = window;
		return b;
	}

	public static void MainMenu()
	{
		Make("Music").AddComponent<AudioSource>().gameObject.AddComponent<Music>();
		speaker sp = Button<speaker>("speaker");
		sp.guitexture = sp.GetComponent<GUITexture>();
		sp.level_tex2d = Texs("speaker", 2);
		sp.click_BtnSound = Sound("click");

		// Each layout makes its own loading object, because Engine.Load clears the previous level
		// first.
		GameObject loading = Hidden(Make("loading"));
		// Under the parent "GameObject", the buttons can be found both as "btn_play" and as
		// "GameObject/btn_play".
		GameObject menu = Make("GameObject");
		Clips(Menu("btn_play", Btn.Play, loading, menu).gameObject, "btn_play_normal");
		Clips(Menu("btn_team", Btn.SelectLevel, null, menu).gameObject, "btn_team_normal");
		Clips(Menu("btn_setting", Btn.Setting, null, menu).gameObject, "btn_setting_normal");
		Menu("btn_score", Btn.Score, Hidden(Make("window_score")), menu);
		Menu("btn_credit", Btn.Credit, Hidden(Make("window_credit")), menu);
		Menu("btn_moregames", Btn.MoreGames, null, menu);
		Menu("btn_rateus", Btn.RateUs, null, menu);
		Menu("btn_gamemode", Btn.select_gamemode, loading, menu);
		Menu("btn_shop", Btn.Shop, loading, menu);

		// The team window: the two flags, their up and down buttons, Play and Back.
		Texture2D[] flags = Texs("flag", 6);
		// The flag picture sits at the top level, outside selectionmenu, so hiding that window
		// does not hide it.
		flag shown = Picture("flag").gameObject.AddComponent<flag>();
		shown.guitexture = shown.GetComponent<GUITexture>();
		shown.flages_texture2d = flags;
		GameObject window = Make("selectionmenu");
		GUITexture player = Picture("player", window);
		GUITexture opponent = Picture("opponent", window);
		Clips(player.gameObject, "player_out", "player_in");
		Clips(opponent.gameObject, "opponent_out", "opponent_in");
		// One button is made per click_state value, named "btn_" plus the value's name; adding an
		// enum value adds a button without touching this loop.
		foreach (click_state type in Enum.GetValues(typeof(click_state)))
		{
			FlagSelector b = Button<FlagSelector>("btn_" + type, window);
			b.BtnType = type;
			b.playerflages_guitexture = player;
			b.oppontflages_guitexture = opponent;
			b.flages_texture2d = flags;
			b.click_BtnSound = Sound("click");
			b.swipeSound = Sound("swipe");
		}
		// Likewise one StartButton per Btns value, named "btn_team_" plus the value, all sharing
		// loading and the team window.
		foreach (Btns type in Enum.GetValues(typeof(Btns)))
		{
			StartButton b = Button<StartButton>("btn_team_" + type, window);
			b.BtnType = type;
			b.level_guitexture = b.GetComponent<GUITexture>();
			b.level_tex2d = Texs("btn_team_" + type, 2);
			b.click_BtnSound = Sound("click");
			b.swipeSound = Sound("swipe");
			b.loading = loading;
			b.gameobject = window;
		}

		// The environment: the scene's picture and the two arrows.
		GUITexture scene = Picture("scene");
		// Both arrows share one scene picture and the same three scene textures.
		foreach (Arrows type in Enum.GetValues(typeof(Arrows)))
		{
			arrow b = Button<arrow>("arrow_" + type);
			b.ArrowsType = type;
			b.gui_arrow = b.GetComponent<GUITexture>();
			b.level_tex2d = Texs("arrow_" + type, 2);
			b.click_ArrowsSound = Sound("click");
			b.gui_scene = scene;
			b.tex_scene = Texs("scene", 3);
		}
	}

	public static void PlayerMode()
	{
		GameObject loading = Hidden(Make("loading"));
		Menu("btn_single", Btn.play_sinple_player, loading);
		Menu("btn_double", Btn.play_double_player, loading);
		Menu("btn_back", Btn.Back, loading);
		Make("background music").AddComponent<AudioSource>().gameObject.AddComponent<musicplay>();
	}

	// The ball shop.
	public static void Shop()
	{
		GameObject loading = Hidden(Make("loading"));
		Make("AdmobVNTISInterstitialObject").AddComponent<AdmobVNTISInterstitial>();
		Clips(Make("text_not enough money"), "ani notenoughticket");
		GUIText tickets = Text("text_totalticket");
		// Price i reads i × 50 tickets, so price_3 shows "150 tickets", matching ticket_price[3]
		// below.
		GameObject[] prices = Enumerable.Range(0, 6).Select(i => Text("price_" + i, null, i * 50 + " tickets").gameObject).ToArray();
		GameObject[] lights = Enumerable.Range(0, 6).Select(i => Hidden(Make("light_" + i))).ToArray();
		menubtns buy = Menu("btn_buy", Btn.Buy, loading);
		menubtns ok = Menu("btn_ok", Btn.ok, loading);
		// Both buttons are filled only after both are made, because each needs the other's object
		// in btn_buy and btn_ok.
		foreach (menubtns b in new[] { buy, ok })
		{
			b.text_price = prices;
			b.ticket_price = new[] { 0, 50, 100, 150, 200, 250 };
			b.text_totalticket = tickets;
			b.btn_buy = buy.gameObject;
			b.btn_ok = ok.gameObject;
		}
		// Six balls sit at x = 0, 2, …, 10, each with Rotate and, below, a selectball that gets
		// the shared lights, balls and prices arrays.
		Rotate[] spinning = Enumerable.Range(0, 6).Select(i => Marker("ball_" + i, At(i * 2, 0, 0)).AddComponent<Rotate>()).ToArray();
		for (int i = 0; i < 6; i++)
		{
			selectball s = spinning[i].gameObject.AddComponent<selectball>();
			s.ball_no = i;
			s.lights = lights;
			s.balls = spinning;
			s.text_price = prices;
			s.btn_buy = buy.gameObject;
			s.btn_ok = ok.gameObject;
		}
	}

	// The lane: 6 holes at positions 1..6, the markers, the counters, the pause and game-over window, and the bowling sheet.
	public static void GamePlay()
	{
		Make("AdmobVNTISInterstitialObject").AddComponent<AdmobVNTISInterstitial>();
		Make("ChartBoostAds").AddComponent<ChartBoostAds>();
		GameObject camera = Make("Main Camera");
		// The tag lets Camera.main find this camera.
		camera.tag = "MainCamera";
		camera.AddComponent<Camera>();
		Clips(camera, "cameravibrator");
		Clips(Make("gui_extraball"), "ani extraball");
		Clips(Make("gui_ticket"), "ani ticket");
		Collider track = Make("Track").AddComponent<Collider>();
		track.tag = "Track";
		// The box spans x −10 to 10 and z 0 to 40 with its top at y 0.5, so a swipe point (x, y)
		// hits the track only when −10 < x < 10 and 0 < y < 40.
		track.size = At(20, 1, 40);
		track.transform.position = At(0, 0, 20);
		GameObject ball = Marker("ball", At(0, 0.5f, 3));
		ball.tag = "ball";
		ball.AddComponent<Rigidbody>();
		// This collider keeps a zero size, so a ray never hits the ball and a swipe over it
		// reaches the track below.
		ball.AddComponent<Collider>();
		ball.AddComponent<ch_ball>().mat = balls;

		throwAllBall lane = Make("bowlingPanelModel").AddComponent<throwAllBall>();
		lane.gameObject.AddComponent<AudioSource>();
		lane.power = 10;
		lane.speed = 20;
		lane.ball = ball;
		lane.ball_mat = balls;
		lane.audio_gameover = Sound("gameover");
		lane.audio_swipe = Sound("swipe");
		lane.text_totalball = Make("text_totalball").AddComponent<TextMesh>();
		lane.text_multiple = Make("text_multiple").AddComponent<TextMesh>();
		lane.text_multiple.text = "1x";
		lane.text_score = Make("text_score").AddComponent<TextMesh>();
		lane.text_score.text = "0";
		// The seven positions lie at x = i × 3 − 9 on z 45: position_0 at −9 through position_6 at
		// 9.
		lane.extraballposition = Enumerable.Range(0, 7).Select(i => Make("position_" + i).transform).ToArray();
		for (int i = 0; i < 7; i++) lane.extraballposition[i].position = At(i * 3 - 9, 0, 45);
		lane.extraball = Hidden(Marker("extraball", At(0, 0, 0)));
		lane.extra_ticket = Marker("extra_ticket", At(0, 0, 0));
		lane.extra_multiple = Hidden(Marker("extra_multiple", At(0, 0, 0)));

		// The same hidden window is both the pause window and the lane's gameover window.
		GameObject window = Hidden(Make("window_pause"));
		lane.gameover = window;
		lane.text_scores = Text("text_scores", window);
		lane.text_highscore = Text("text_highscore", window);
		lane.text_ticket = Text("text_ticket", window);
		lane.text_totalticket = Text("text_totalticket", window);
		// Pause comes last, so that it is handed the Resume and Facebook buttons made before it.
		foreach (btns type in new[] { btns.Resume, btns.facebook, btns.Mainmenu, btns.replay, btns.Pause })
		{
			// The Pause button stays at the top level, so it is visible while the window it opens
			// is hidden.
			Pause b = Button<Pause>("btn_" + type, type == btns.Pause ? null : window);
			b.btnsType = type;
			b.btn_gui = b.GetComponent<GUITexture>();
			b.btn_nrml_txture = Tex("btn_" + type + "_0");
			b.btn_slctr_txture = Tex("btn_" + type + "_1");
			b.click_btnsSound = Sound("click");
			b.pause_window = window;
			if (type == btns.Resume) lane.resume_btn = b.gameObject;
			if (type == btns.facebook) lane.facebook_btn = b.gameObject;
			// The Resume button is made before Facebook, so its own facebook_btn stays null.
			b.resume_btn = lane.resume_btn;
			b.facebook_btn = lane.facebook_btn;
		}

		// Hole i scores points[i − 1], so hole_1 gives 10 and hole_6 gives 100.
		int[] points = { 10, 20, 30, 40, 50, 100 };
		GameObject score = Effect("particals_score");
		GameObject extra = Effect("particals_extraball");
		for (int i = 1; i <= 6; i++)
		{
			call_particals hole = Make("hole_" + i).AddComponent<call_particals>();
			hole.gameObject.AddComponent<AudioSource>();
			// Holes use positions 1 to 6, so hole_1 sits at x −6 and hole_6 at x 9; position_0
			// holds no hole.
			hole.transform.position = lane.extraballposition[i].position;
			hole.cylinger_no = i;
			hole.scores = points[i - 1];
			hole.particals_frb = score;
			hole.particals_extra = extra;
			hole.partical_autio = Sound("hole");
		}
		Sheet();
	}

	// A particle effect (a template, not in the level) whose clip plays when it appears; Deactivate hides it after.
	static GameObject Effect(string name)
	{
		GameObject go = Make(name);
		// Once out of the level list the template is neither found nor updated; Object.Instantiate
		// adds a copy back, and Appear then plays the clip named below.
		Engine.level.Remove(go);
		Animation a = Clips(go, name);
		// Appear plays a.clip, so it must name one of the registered clips.
		a.clip = name;
		a.playAutomatically = true;
		go.AddComponent<Deactivate>().animationname = name;
		return go;
	}

	// The bowling score sheet on "Cube", with its Pins template of 10 pins.
	static void Sheet()
	{
		set_socre sheet = Make("Cube").AddComponent<set_socre>();
		sheet.gameObject.AddComponent<AudioSource>();
		GameObject pins = Make("Pins");
		// Removing Pins before its pins are made is fine: each pin leaves the level list as soon
		// as it is parented, so the whole template stays out of the level.
		Engine.level.Remove(pins);
		for (int n = 1; n <= 10; n++)
			Make("Cylinder_" + n, Make("Bowling_Pin_" + n, pins)).AddComponent<Collider>();
		sheet.Pins = pins;
		sheet.gui_bottle = Enumerable.Range(1, 10).Select(n => Picture("pin_" + n).gameObject).ToArray();
		// Index 0 of each array holds frame 1's text, as in roll1_1.
		sheet.text_score_r_1 = Enumerable.Range(1, 10).Select(n => Text("roll1_" + n)).ToArray();
		sheet.text_score_r_2 = Enumerable.Range(1, 10).Select(n => Text("roll2_" + n)).ToArray();
		sheet.text_score_r_t = Enumerable.Range(1, 10).Select(n => Text("total_" + n)).ToArray();
		sheet.spare = Hidden(Picture("spare").gameObject);
		sheet.strike = Hidden(Picture("strike").gameObject);
		sheet.turkey = Hidden(Picture("turkey").gameObject);
		sheet.window_gameover_single_player = Hidden(Make("window_single_player"));
		sheet.window_gameover_double_player = Hidden(Make("window_double_player"));
		sheet.text_single_player_uscore = Text("text_userscore", sheet.window_gameover_single_player);
		sheet.text_single_player_bscore = Text("text_bestscore", sheet.window_gameover_single_player);
		sheet.text_double_player_p1score = Text("text_p1score", sheet.window_gameover_double_player);
		sheet.text_double_player_p2score = Text("text_p2score", sheet.window_gameover_double_player);
		sheet.text_total_ = Text("text_total");
		// The player label starts as "P1".
		sheet.text_User_ = Text("text_user", null, "P1");
		sheet.sound_pin_fall = Sound("pins fall");
		sheet.audio_spare = Sound("spare");
		sheet.audio_strike = Sound("strike");
		sheet.audio_gameover = Sound("gameover");
		sheet.audio_pinsfall = Sound("pins fall");
	}
}
