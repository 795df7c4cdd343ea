/*
 * Covers the round flow: binding and resetting the round's static state, round start, misses and
 * successes, the HUD, the player's drag and colour match, the enemy's waves, music, timers,
 * sharing, pickups, goals and digit display. Language sets the locale, and each Theory row pairs
 * it with the text a script must show. RoundProbe, put on Stobj, the player and every filled
 * field, records each message it receives as a string. Fill gives each empty object, label or
 * animation field a fresh object, so scripts run without a hand-built scene, and Round assembles
 * HUD, player and TimeManager on one object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class RoundTests : Scene
{
	[Theory]
	[InlineData("ja_JP.UTF-8", true)]
	[InlineData("ko_KR.UTF-8", false)]
	public void St_binds_the_scene_at_load_and_resets_the_round_at_Start(string lang, bool japanese)
	{
		Language(lang);
		// Every static is set opposite to what the asserts expect after one step, so each assert
		// proves a write: score 7 to 0, both flags true to false, both stops false to true, Ltext
		// to null.
		St.St_ScoreInt = 7; St.GameOverMenuBoo = St.MoveStopBoo = true; St.PlayerStopBoo = St.EnemyStopBoo = false; St.Ltext = "old";
		GameObject stobj = Obj("Stobj"), racket = Obj("player"), camera = Obj("camera"), colour = Obj("ColorAni");
		var st = stobj.AddComponent<St>();
		Obj("hud").SetActiveRecursively(false);
		st.player = racket; st.kamera = camera; st.ColorAni = colour;
		Engine.Step();
		Assert.Same(stobj, St.Stobj);
		Assert.Same(racket, St._player);
		Assert.Same(camera, St._kamera);
		Assert.Same(colour, St._ColorAni);
		Assert.Equal(0, St.St_ScoreInt);
		Assert.False(St.GameOverMenuBoo || St.MoveStopBoo);
		Assert.True(St.PlayerStopBoo && St.EnemyStopBoo);
		Assert.Null(St.Ltext);
		// Languag is true only for the ja_JP locale.
		Assert.Equal(japanese, St.Languag);
	}

	[Theory]
	[InlineData("en_US.UTF-8", "0")]
	[InlineData("ja_JP.UTF-8", "0回")]
	public void round_start_shows_score_and_button_and_wakes_the_player(string lang, string score)
	{
		Language(lang);
		GameObject stobj = Obj("Stobj", typeof(St), typeof(TimeManager), typeof(Receiver));
		var racket = Obj("player", typeof(player));
		var time = stobj.GetComponent<TimeManager>();
		time.PlayerScript = racket.GetComponent<player>();
		time.PlayerScript.enabled = false;
		time.EnterButton = Obj("EnterButton");
		time.EnterButton.SetActiveRecursively(false);
		time.PlayDestroy = Obj("PlayDestroy");
		// Nothing has arrived by 0.06 s. By 0.12 s ScoreKan carries "0", with 回 in Japanese, the
		// enter button is shown, the player script is enabled and PlayDestroy has been destroyed.
		Engine.Step(0.01f);
		Engine.Step(0.05f);
		Assert.Empty(stobj.GetComponent<Receiver>().got);
		Engine.Step(0.06f);
		Assert.Equal(new[] { "ScoreKan " + score }, stobj.GetComponent<Receiver>().got);
		Assert.True(time.EnterButton.activeInHierarchy);
		Assert.True(time.PlayerScript.enabled);
		Assert.False(time.PlayDestroy);
	}

	/// <summary>
	/// Every Stobj carries a RoundProbe, so messages sent to it are recorded.
	/// </summary>
	static GameObject Stobj(params Type[] more) { return Obj("Stobj", new[] { typeof(St), typeof(RoundProbe) }.Concat(more).ToArray()); }
	static List<string> Got(GameObject go) { return go.GetComponent<RoundProbe>().got; }
	static List<string> Got(Component c) { return Got(c.gameObject); }
	static UILabel Label() { return Obj("Label", typeof(UILabel)).GetComponent<UILabel>(); }
	/// <summary>
	/// The collider's object is named and tagged the same and records its own messages, such as the
	/// OnDeadKan2 an enemy receives.
	/// </summary>
	static Collider Hit(string tag) { GameObject go = Obj(tag, typeof(Collider), typeof(RoundProbe)); go.tag = tag; return go.collider; }

	/// <summary>Gives every empty object, label and animation field of a script its own new scene object.</summary>
	static T Fill<T>(T c) where T : Component
	{
		// GetFields without flags sees only public fields, and fields already set are kept.
		// GameObject fields get a Renderer, so scripts can set their material, and a probe; each
		// new object is named after its field.
		foreach (var f in typeof(T).GetFields())
			if (f.GetValue(c) == null && f.FieldType == typeof(GameObject)) f.SetValue(c, Obj(f.Name, typeof(Renderer), typeof(RoundProbe)));
			else if (f.GetValue(c) == null && (f.FieldType == typeof(UILabel) || f.FieldType == typeof(Animation))) f.SetValue(c, Obj(f.Name, f.FieldType).GetComponent(f.FieldType));
		return c;
	}

	static status_ngui_manager Hud() { return Fill(Stobj(typeof(status_ngui_manager)).GetComponent<status_ngui_manager>()); }

	/// <summary>
	/// BallArr[i] names the ball whose colour is BallColor[i]; the colour test depends on this
	/// index match.
	/// </summary>
	static player Player()
	{
		var p = Fill(Obj("player", typeof(player), typeof(Collider), typeof(RoundProbe)).GetComponent<player>());
		p.BallArr = new[] { "Red", "Green", "Blue" };
		p.BallColor = new[] { new Color(1, 0, 0), new Color(0, 1, 0), new Color(0, 0, 1) };
		return p;
	}

	/// <summary>
	/// The TimeManager shares the HUD's object, so its messages reach the same probe.
	/// </summary>
	static TimeManager Round()
	{
		var hud = Hud();
		var p = Player();
		hud.GetComponent<St>().player = p.gameObject;
		// St's player field must be set before Fill runs and the first step.
		var time = Fill(hud.gameObject.AddComponent<TimeManager>());
		time.PlayerScript = p;
		return time;
	}

	[Fact]
	public void a_miss_takes_the_only_life_and_ends_the_game_2_s_later()
	{
		var time = Round();
		var got = Got(time);
		// Start-up messages are let through for 0.2 s and then cleared.
		Engine.Run(0.2f);
		got.Clear();
		// The first miss yields its echo, missOnKan and LivesKan 0. A second miss 1 s later is
		// only echoed, the only life being gone.
		time.SendMessage("MissKan");
		Engine.Run(1);
		time.SendMessage("MissKan");
		Engine.Run(0.95f);
		Assert.Equal(new[] { "MissKan", "missOnKan", "LivesKan 0", "MissKan" }, got);
		Assert.Equal("0", time.GetComponent<status_ngui_manager>().lives.text);
		// GameEndKan arrives between 1.95 and 2.05 s after the first miss and shows _janken.
		// gameover_comp2 follows within 0.1 s, hiding _janken again.
		Engine.Run(0.1f);
		Assert.Equal("GameEndKan", got.Last());
		Assert.True(time._janken.activeInHierarchy);
		Engine.Run(0.1f);
		Assert.Equal("gameover_comp2", got.Last());
		Assert.False(time._janken.activeInHierarchy);
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void a_success_scores_and_3_s_later_brings_the_next_stage_up_to_the_last()
	{
		var time = Round();
		var got = Got(time);
		// Templates for each stage; TimeManager clones the next one after a success.
		time.StageArr = new[] { "Stage0", "Stage1", "Stage2" }.Select(n => Engine.Prefab(Obj(n))).ToArray();
		Engine.Run(0.2f);
		got.Clear();
		// 2.9 s after SuccessKan only its echo and succesOnKan have come, yet the score is already
		// 1.
		time.SendMessage("SuccessKan");
		Engine.Run(2.9f);
		Assert.Equal(new[] { "SuccessKan", "succesOnKan" }, got);
		Assert.Equal(1, St.St_ScoreInt);
		// By 3.1 s, score 1 is shown as "100" and level "Level.2", the player has received
		// PmissKan, and Stage1 is cloned.
		Engine.Run(0.2f);
		Assert.Equal(new[] { "SuccessKan", "succesOnKan", "ScoreKan 100", "InfoNguiKan Level.2" }, got);
		Assert.Equal(new[] { "PmissKan" }, Got(time.PlayerScript));
		GameObject stage = GameObject.Find("Stage1(Clone)");
		Assert.True(stage);
		// Each later success destroys the current stage clone and brings the next.
		time.SendMessage("SuccessKan");
		Engine.Run(3.1f);
		Assert.False(stage);
		stage = GameObject.Find("Stage2(Clone)");
		// Past the last stage a fresh Stage2 clone replaces the old one. Score 3 shows as "300"
		// and "Level.4".
		time.SendMessage("SuccessKan");
		Engine.Run(3.1f);
		Assert.False(stage);
		Assert.True(GameObject.Find("Stage2(Clone)"));
		Assert.Equal(new[] { "ScoreKan 300", "InfoNguiKan Level.4" }, got.Skip(got.Count - 2));
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void enter_down_and_press_buttons_reach_the_player()
	{
		// The click on Enter and the two button messages to Stobj all reach the player as messages
		// named with a leading P.
		GameObject stobj = Stobj(typeof(TimeManager)), racket = Obj("player", typeof(RoundProbe)), enter = Obj("Enter", typeof(EnterButton));
		stobj.GetComponent<St>().player = racket;
		Engine.Step();
		enter.SendMessage("OnClick");
		stobj.SendMessage("DownButtonKan");
		stobj.SendMessage("PressButtonKan");
		Assert.Equal(new[] { "PEnterButtonKan", "PDownButtonKan", "PPressButtonKan" }, Got(racket));
	}

	[Theory]
	[InlineData("en_US.UTF-8", "highest score")]
	[InlineData("ja_JP.UTF-8", "最高スコア")]
	public void HUD_labels_popup_flash_and_start_animation(string lang, string best)
	{
		Language(lang);
		var hud = Hud();
		hud.InfoGui.SetActiveRecursively(false);
		hud.FlashAlpha.SetActiveRecursively(false);
		Engine.Step();
		// The best-score label depends on the language; the game-over label does not.
		Assert.Equal(("GameOver", best), (hud.gameOverLabel.text, hud.TotalScoreLabel.text));
		hud.SendMessage("ScoreKan", "300");
		hud.SendMessage("LivesKan", 2);
		hud.SendMessage("InfoNguiKan", "Level.2");
		// FlashAlphaKan shows the flash at once, but InfoGui is still hidden straight after
		// InfoNguiKan.
		hud.SendMessage("FlashAlphaKan");
		Assert.Equal(("300", "2", "Level.2"), (hud.ScoreUILAbel.text, hud.lives.text, hud.InfoLabel.text));
		Assert.True(hud.FlashAlpha.activeInHierarchy);
		Assert.False(hud.InfoGui.activeInHierarchy);
		// InfoGui appears within 0.15 s playing its animation, stays through 1.55 s and is hidden
		// by 1.65 s.
		Engine.Run(0.15f);
		Assert.True(hud.InfoGui.activeInHierarchy && hud.InfoGuiAnime.isPlaying);
		Engine.Run(1.4f);
		Assert.True(hud.InfoGui.activeInHierarchy);
		Engine.Run(0.1f);
		Assert.False(hud.InfoGui.activeInHierarchy);
		// ani_start still exists 5.95 s after the messages and is destroyed by 6.05 s.
		Engine.Run(4.3f);
		Assert.True(hud.ani_start);
		Engine.Run(0.1f);
		Assert.False(hud.ani_start);
	}

	[Fact]
	public void pause_freezes_time_with_ad_and_panel_and_the_app_pause_does_unless_game_over()
	{
		var hud = Hud();
		hud.poause_now.SetActiveRecursively(false);
		Engine.Step();
		// Cleared first, so the assert proves that the pause shows the ad.
		AdMobManager.instance.shown = false;
		hud.SendMessage("pause_NeoKan");
		Assert.Equal((0f, true, true), (Time.timeScale, AdMobManager.instance.shown, hud.poause_now.activeInHierarchy));
		// An app pause and resume during the menu pause leave timeScale at 0, so resuming the app
		// does not undo the player's pause.
		hud.SendMessage("OnApplicationPause", true);
		hud.SendMessage("OnApplicationPause", false);
		Assert.Equal(0f, Time.timeScale);
		hud.SendMessage("pause_NeoPlayKan");
		Assert.Equal((1f, false, false), (Time.timeScale, AdMobManager.instance.shown, hud.poause_now.activeInHierarchy));
		// Without the menu pause, an app pause sets 0 and resuming sets 1.
		hud.SendMessage("OnApplicationPause", true);
		Assert.Equal(0f, Time.timeScale);
		hud.SendMessage("OnApplicationPause", false);
		Assert.Equal(1f, Time.timeScale);
		// With GameOverMenuBoo set, an app pause no longer touches the time scale.
		St.GameOverMenuBoo = true;
		hud.SendMessage("OnApplicationPause", true);
		Assert.Equal(1f, Time.timeScale);
	}

	[Theory]
	[InlineData("en_US.UTF-8", 12, "15", "15")]
	[InlineData("ja_JP.UTF-8", 20, "15回", "20回")]
	public void game_over_keeps_a_higher_best_then_shows_result_and_menu(string lang, int best, string score, string total)
	{
		Language(lang);
		// A saved best of 12 is below the score 15 and gets replaced; 20 is above and is kept.
		// Japanese labels add 回.
		PlayerPrefs.SetInt("BestScore", best);
		var hud = Hud();
		foreach (GameObject go in new[] { hud.gamecomp, hud.menu_button, hud.sns_button }) go.SetActiveRecursively(false);
		Engine.Step();
		St.St_ScoreInt = 15;
		AdMobManager.instance.shown = false;
		hud.SendMessage("gameover_comp2");
		Assert.True(AdMobManager.instance.shown);
		// The best is written between 1.9 and 2.05 s after gameover_comp2. By 2.15 s the result
		// panel and both buttons are shown and the play HUD is hidden.
		Engine.Run(1.9f);
		Assert.Equal(best, PlayerPrefs.GetInt("BestScore"));
		Engine.Run(0.15f);
		Assert.Equal((Math.Max(best, 15), score, total), (PlayerPrefs.GetInt("BestScore"), hud.Score.text, hud.TotalScore.text));
		Assert.False(hud.gamecomp.activeInHierarchy);
		Engine.Run(0.1f);
		Assert.True(hud.gamecomp.activeInHierarchy && hud.menu_button.activeInHierarchy && hud.sns_button.activeInHierarchy);
		Assert.False(hud.TopLeftGui.activeInHierarchy || hud.TopRightGui.activeInHierarchy || hud._janken.activeInHierarchy || hud.fadein.activeInHierarchy);
		// repeat_button2 reloads the level named here, so the probe sees "Game", while
		// menu_button2 always goes to "menu".
		Application.loadedLevelName = "Game";
		Got(hud).Clear();
		hud.SendMessage("menu_button2");
		hud.SendMessage("repeat_button2");
		Assert.Equal(new[] { "loading_start menu", "loading_start Game" }, Got(hud));
	}

	[Fact]
	public void first_touch_drags_the_racket_twice_as_far_within_the_stoppers()
	{
		GameObject cam = Obj("Camera", typeof(Camera));
		cam.tag = "MainCamera";
		cam.transform.position = new Vector3(0, 0, -10);
		var p = Player();
		p.StopperLeft = -3;
		p.StopperRight = 3;
		Engine.Run(0.2f);
		Assert.Contains(p.rakket.renderer.material.color, p.BallColor);
		// Sets this frame's touches, runs one step and reads x rounded to three places.
		float Drag(params float[] xs)
		{
			Input.touches = xs.Select(x => new Touch { position = new Vector2(x, 100) }).ToArray();
			Engine.Step();
			return (float)Math.Round(p.transform.position.x, 3);
		}
		// 96 px of finger travel is one world unit on the 640 x 960 screen.
		Assert.Equal(new[] { 0f, 1, 3, 3, 3, 2, -3 }, new[] { Drag(320), Drag(368, 0), Drag(620), Drag(), Drag(320), Drag(272), Drag(0) });
		// With PlayerStopBoo set, the same touch no longer moves the racket.
		St.PlayerStopBoo = true;
		Assert.Equal(-3f, Drag(320));
	}

	[Theory]
	[InlineData("wrong colour", "BgmStopKan Pdead_bgm GameEndKan")]
	[InlineData("Dead", "BgmStopKan Pdead_bgm GameEndKan")]
	[InlineData("P_GameOverKan", "GameEndKan")]
	public void the_racket_colour_ball_scores_and_each_way_of_losing_ends_the_game(string end, string sent)
	{
		GameObject stobj = Stobj();
		var p = Player();
		p.P_Dead.SetActiveRecursively(false);
		Engine.Run(0.2f);
		// The index of the racket colour picks the matching ball. Hitting it scores 1, plays the
		// animation and sends TextChangeKan "1" to tex.
		int i = Array.IndexOf(p.BallColor, p.rakket.renderer.material.color);
		p.SendMessage("PAttackKan", p.BallArr[i]);
		Assert.Equal(1, St.St_ScoreInt);
		Assert.True(p.Anime.isPlaying);
		Assert.Equal(new[] { "TextChangeKan 1" }, Got(p.tex));
		Collider enemy = Hit("Enemy");
		// Touching an enemy sends it OnDeadKan2.
		p.SendMessage("OnTriggerEnter", enemy);
		Assert.Equal(new[] { "OnDeadKan2" }, Got(enemy));
		// The colour is read again, and the wrong ball is the next index mod 3: index 2 gives 0,
		// so it never matches.
		i = Array.IndexOf(p.BallColor, p.rakket.renderer.material.color);
		if (end == "wrong colour") p.SendMessage("PAttackKan", p.BallArr[(i + 1) % 3]);
		else if (end == "Dead") p.SendMessage("OnTriggerEnter", Hit("Dead"));
		else p.SendMessage("P_GameOverKan");
		// Every ending starts with paperKan2. A wrong colour and a Dead hit both add BgmStopKan
		// and Pdead_bgm before GameEndKan. P_GameOverKan sends GameEndKan alone and is the only
		// ending that shows P_Dead and hides P_Idol.
		Assert.Equal(("paperKan2 " + sent).Split(' '), Got(stobj));
		Assert.True(St.PlayerStopBoo && St.EnemyStopBoo);
		Assert.False(p.collider.enabled);
		Assert.Equal(end == "P_GameOverKan", p.P_Dead.activeInHierarchy && !p.P_Idol.activeInHierarchy);
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void enemy_sends_waves_of_every_ball_faster_with_the_score_until_stopped()
	{
		St.EnemyStopBoo = false;
		St.St_ScoreInt = 10;
		// loaded is static and is filled by every probe, so it is cleared before counting.
		RoundProbe.loaded.Clear();
		var e = Obj("enemy", typeof(enemy)).GetComponent<enemy>();
		e.transform.position = new Vector3(0, 0, 5);
		e.DeadC = Engine.Prefab(Obj("DeadC"));
		e.BallArr = new[] { "Ball0", "Ball1", "Ball2" }.Select(n => Engine.Prefab(Obj(n, typeof(RoundProbe)))).ToArray();
		e.StartPosi = new[] { 0f, 10, 20 };
		e.EndPosi = new[] { 1f, 11, 21 };
		// Nothing by 2.95 s, then by 3.05 s one clone of each ball prefab.
		Engine.Run(2.95f);
		Assert.Empty(RoundProbe.loaded);
		Engine.Run(0.1f);
		var balls = RoundProbe.loaded.Select(b => b.GetComponent<RoundProbe>()).OrderBy(b => b.ball).ToList();
		Assert.Equal(new[] { "Ball0(Clone)", "Ball1(Clone)", "Ball2(Clone)" }, balls.Select(b => b.gameObject.name).OrderBy(n => n));
		for (int i = 0; i < 3; i++)
		{
			// Ball i got a BallStart value between StartPosi[i] and EndPosi[i], 10i..10i+1.
			Assert.InRange(balls[i].ball, 10 * i, 10 * i + 1);
			// Each ball is told DeadCKan twice, first with the DeadC template and then with its
			// clone, and the clone ends up parented to Ball0.
			Assert.Equal(new[] { "BallStart", "DeadCKan DeadC", "DeadCKan DeadC(Clone)" }, balls[i].got);
			Assert.Equal(new Vector3(0, 30, 5), balls[i].transform.position);
		}
		Assert.Same(balls[0].transform, GameObject.Find("DeadC(Clone)").transform.parent);
		// At score 10 the wave interval is 0.8 s, and three more balls come after it.
		Assert.Equal(0.8f, e.loopint);
		Engine.Run(0.8f);
		Assert.Equal(6, RoundProbe.loaded.Count);
		// While EnemyStopBoo is set no wave is sent.
		St.EnemyStopBoo = true;
		Engine.Run(1);
		Assert.Equal(6, RoundProbe.loaded.Count);
		// OnDeadKan disables the script; after OnDeadKan2 the object is gone by the next step.
		e.SendMessage("OnDeadKan");
		Assert.False(e.enabled);
		e.SendMessage("OnDeadKan2");
		Engine.Step();
		Assert.False(e.gameObject);
	}

	[Fact]
	public void BGM_plays_intro_or_loop_one_shots_pause_resume_and_AudioLoop_plays_while_enabled()
	{
		BGM Music(bool intro)
		{
			var b = Obj("BGM", typeof(AudioSource), typeof(BGM)).GetComponent<BGM>();
			// Each clip is named after its field, so the played log reads in field names.
			foreach (var f in typeof(BGM).GetFields().Where(f => f.FieldType == typeof(AudioClip))) f.SetValue(b, new AudioClip(f.Name));
			// Without an intro the loop clip plays looping, and the script disables itself.
			if (!intro) b.main_stage01_intro = null;
			return b;
		}
		BGM music = Music(true), loop = Music(false);
		var looper = Obj("Loop", typeof(AudioSource), typeof(AudioLoop)).GetComponent<AudioLoop>();
		Engine.Step();
		Assert.Equal(new[] { "Play main_stage01_loop" }, loop.audio.played);
		Assert.True(loop.audio.loop && !loop.enabled && music.enabled);
		// Pairs of message and clip: each even entry is sent, and PlayOneShot of the odd entry
		// after it is expected.
		string[] shots = "paperKan paper paperKan2 paper2 missOnKan missOn succesOnKan succesOn ItemOnKan ItemOn player_AttackBGM player_Attack player_jumpBGM player_jump Pdead_bgm player_dead EnemyAttackKan EnemyAttack".Split(' ');
		for (int i = 0; i < shots.Length; i += 2) music.SendMessage(shots[i]);
		music.SendMessage("OneShotBgm", new AudioClip("given"));
		// In order these give Pause, Play of the intro, Stop, and, between 0.05 and 0.15 s later,
		// the EnterBgm one-shot.
		music.SendMessage("bgm_on1");
		music.SendMessage("bgm_off1");
		music.SendMessage("BgmStopKan");
		music.SendMessage("EnterBgmKan");
		Engine.Run(0.05f);
		Assert.Equal("Stop", music.audio.played.Last());
		Engine.Run(0.1f);
		var expected = new[] { "Play main_stage01_intro" }.Concat(shots.Where((s, i) => i % 2 == 1).Select(c => "PlayOneShot " + c))
			.Concat(new[] { "PlayOneShot given", "Pause", "Play main_stage01_intro", "Stop", "PlayOneShot EnterBgm" });
		Assert.Equal(expected, music.audio.played);
		// AudioLoop plays on each enable and stops on disable; its clip is unset, so the log shows
		// "Play " with an empty name.
		looper.enabled = false;
		looper.enabled = true;
		Assert.Equal(new[] { "Play ", "Stop", "Play " }, looper.audio.played);
	}

	[Fact]
	public void time_limit_counts_after_start_and_ends_the_game_once_at_30_s()
	{
		var w = Stobj(typeof(TimeWatch)).GetComponent<TimeWatch>();
		w.TimeGui = Label();
		string Tick(float s) { Engine.Step(s); return w.TimeGui.text; }
		// Nothing is shown before TimeStartKan.
		Assert.Equal("", Tick(1));
		// 0.48 s after the start the label shows 30 - 0.48 = 29.52, written with one decimal as
		// 29.5.
		w.SendMessage("TimeStartKan");
		Assert.Equal("Time 29.5", Tick(0.48f));
		w.SendMessage("TimeStopKan");
		Assert.Equal("Time 29.5", Tick(1));
		w.SendMessage("TimeStartKan");
		// Stopped time is not counted, and PlusWatchKan 5 adds to what is left: 29.52 + 5 - 0.5 =
		// 34.02, shown as "Time 34".
		w.SendMessage("PlusWatchKan", 5);
		Assert.Equal("Time 34", Tick(0.5f));
		// ReStartWatchKan returns to 30. It shows 29 after 1 s, 1 after 28 more and 0 at 30 s.
		w.SendMessage("ReStartWatchKan");
		Assert.Equal("Time 29", Tick(1));
		Engine.Run(28, 1);
		Assert.Equal("Time 1", w.TimeGui.text);
		// GameEndKan is sent once only, however long the timer stays at 0.
		Assert.DoesNotContain("GameEndKan", Got(w));
		Assert.Equal("Time 0", Tick(1));
		Engine.Run(2, 1);
		Assert.Equal(1, Got(w).Count(m => m == "GameEndKan"));
	}

	[Theory]
	[InlineData("en_US.UTF-8", "NecessaryTime : 12sec")]
	[InlineData("ja_JP.UTF-8", "所要時間 : 12秒")]
	public void elapsed_time_label_becomes_the_score_at_game_over(string lang, string label)
	{
		Language(lang);
		var n = Stobj(typeof(NecessaryTime)).GetComponent<NecessaryTime>();
		n.TimeGui = Label();
		// Nothing is counted before TimeStartKan; after it, 12.5 s show as 12 seconds, and at game
		// over that value becomes the score and the script disables itself.
		Engine.Step(1);
		Assert.Equal("", n.TimeGui.text);
		n.SendMessage("TimeStartKan");
		Engine.Run(12.5f, 0.5f);
		Assert.Equal(label, n.TimeGui.text);
		St.GameOverMenuBoo = true;
		Engine.Step(1);
		Assert.Equal((label, 12f, false), (n.TimeGui.text, St.St_ScoreInt, n.enabled));
	}

	[Fact]
	public void tick_countdowns_count_to_the_limit_and_end_after_StopwatchKan()
	{
		GameObject stobj = Stobj(typeof(timeSlot), typeof(RoundTicks));
		var slot = stobj.GetComponent<timeSlot>();
		var ticks = stobj.GetComponent<RoundTicks>();
		slot.TimeGui = Label();
		Engine.Step();
		// After LoopwatchKan, 10 one-second steps give 10 passes with 60 left.
		stobj.SendMessage("LoopwatchKan");
		Engine.Run(10, 1);
		Assert.Equal(("Time : 60", 10), (slot.TimeGui.text, ticks.ticks));
		// PluswatchKan adds 5, so 60 left at 10 passes reaches 0 after 65 more, at 75.
		stobj.SendMessage("PluswatchKan");
		Engine.Run(64, 1);
		Assert.Equal("Time : 1", slot.TimeGui.text);
		Assert.Empty(Got(stobj));
		Engine.Step(1);
		Assert.Equal(("Time : 0", 75), (slot.TimeGui.text, ticks.ticks));
		// After StopwatchKan the chain makes one more pass, count stays at 75, and GameEndKan is
		// sent exactly once.
		stobj.SendMessage("StopwatchKan");
		Engine.Run(3, 1);
		Assert.Equal((75, 76), (slot.count, ticks.ticks));
		Assert.Equal(new[] { "GameEndKan" }, Got(stobj));
	}

	[Fact]
	public void ability_timer_stops_its_object_past_the_saved_limit_and_can_be_reset()
	{
		// The saved abilityShield value sets the shield's time limit.
		PlayerPrefs.SetInt("abilityShield", 1);
		GameObject shield = Obj("Shield", typeof(StopWatch)), sender = Obj("Sender", typeof(RoundProbe));
		shield.GetComponent<StopWatch>().SendObj = sender;
		// Reset at 0.6 s, the shield is still active 0.9 s later and stopped by 1.3 s, with
		// SendObj told TimeStopKan and the shield's name.
		Engine.Run(0.6f);
		shield.SendMessage("TimeResetKan");
		Engine.Run(0.9f);
		Assert.True(shield.activeInHierarchy);
		Assert.Empty(Got(sender));
		Engine.Run(0.4f);
		Assert.False(shield.activeInHierarchy);
		Assert.Equal(new[] { "TimeStopKan Shield" }, Got(sender));
	}

	[Fact]
	public void TimeControl_holds_the_time_scale_every_frame()
	{
		Obj("TimeControl", typeof(TimeControl)).GetComponent<TimeControl>().TimeC = 0.5f;
		Engine.Step();
		// The 2 written here is undone by the next step.
		Time.timeScale = 2;
		Engine.Step();
		Assert.Equal(0.5f, Time.timeScale);
		// A 0.1 s step at scale 0.5 gives deltaTime 0.05.
		Engine.Step(0.1f);
		Assert.Equal(0.05f, Time.deltaTime);
	}

	[Theory]
	[InlineData("en_US.UTF-8", "Play ping-pong for mind-training")]
	[InlineData("ja_JP.UTF-8", "脳トレ卓球")]
	public void share_buttons_tweet_the_game_and_the_score(string lang, string title)
	{
		Language(lang);
		St.St_ScoreInt = 7;
		Obj("Share", typeof(twtter)).SendMessage("OnClick");
		Obj("ShareScore", typeof(TwtterScore)).SendMessage("OnClick");
		// Both buttons open a tweet with the escaped title and site; the score button also adds "
		// Score : 7" and a newline before the site.
		const string tweet = "https://twitter.com/intent/tweet?&text=", site = "http://pingpong.example/PingPong/";
		Assert.Equal(new[] { tweet + WWW.EscapeURL(title + " " + site), tweet + WWW.EscapeURL(title + " Score : 7\n" + site) }, Application.openedURLs);
	}

	[Theory]
	[InlineData("en_US.UTF-8", "pt")]
	[InlineData("ja_JP.UTF-8", "点")]
	public void pickups_add_to_the_score_and_the_height_becomes_it(string lang, string unit)
	{
		Language(lang);
		GameObject stobj = Stobj(), racket = Player().gameObject, item = Obj("Item", typeof(ScoreItem));
		GameObject wood = Obj("Wood", typeof(RoundProbe)), hit = Obj("Hit", typeof(PlayerHit));
		stobj.GetComponent<St>().player = racket;
		racket.transform.position = new Vector3(2, 0, 0);
		item.transform.position = new Vector3(1, 2, 0);
		// The hit is parented to wood, so removing the wood removes it too.
		hit.transform.parent = wood.transform;
		hit.transform.position = new Vector3(-1, 4, 0);
		item.GetComponent<ScoreItem>().TextAnime = Engine.Prefab(Obj("Text", typeof(RoundProbe)));
		hit.GetComponent<PlayerHit>().WoodNeo = Engine.Prefab(Obj("WoodNeo"));
		hit.GetComponent<PlayerHit>().kiri = Engine.Prefab(Obj("kiri"));
		Engine.Step();
		Collider player = Hit("Player");
		item.SendMessage("OnTriggerEnter", player);
		// An Up collider makes the hit send ReverseKan to its parent. The player's touch then
		// clones WoodNeo at the hit, kiri at the racket, sends PAttackKan to the racket and
		// removes the wood.
		hit.SendMessage("OnTriggerEnter", Hit("Up"));
		hit.SendMessage("OnTriggerEnter", player);
		Assert.Equal(new[] { "ReverseKan" }, Got(wood));
		Engine.Step();
		// Each pickup sends a ScoreKan with the unit followed by succesOnKan, and the item spawns
		// its "+5" text at its own place before being removed.
		Assert.Equal(new[] { "ScoreKan 5" + unit, "succesOnKan", "ScoreKan 600" + unit, "succesOnKan" }, Got(stobj));
		GameObject text = GameObject.Find("Text(Clone)");
		Assert.Equal((new Vector3(1, 2, 0), "TextChangeKan +5"), (text.transform.position, Got(text).Single()));
		Assert.Equal(new Vector3(-1, 4, 0), GameObject.Find("WoodNeo(Clone)").transform.position);
		Assert.Equal(new Vector3(2, 0, 0), GameObject.Find("kiri(Clone)").transform.position);
		Assert.Equal(new[] { "PAttackKan" }, Got(racket));
		Assert.False(item);
		Assert.False(wood);
		Got(stobj).Clear();
		// From y -12.7 to 20.2 the height score reports "12M" within 0.45 s and "20M", the whole
		// metres of 20.2, by 0.55 s, when 20 also becomes the score.
		Obj("Height", typeof(MoveScore)).GetComponent<MoveScore>().TargetObj = racket;
		racket.transform.position = new Vector3(0, -12.7f, 0);
		Engine.Step();
		racket.transform.position = new Vector3(0, 20.2f, 0);
		Engine.Run(0.45f);
		Assert.Equal(new[] { "ScoreKan 12M" }, Got(stobj));
		Engine.Run(0.1f);
		Assert.Equal(new[] { "ScoreKan 12M", "ScoreKan 20M" }, Got(stobj));
		Assert.Equal(20, St.St_ScoreInt);
	}

	[Fact]
	public void goals_send_success_and_leaving_the_stage_a_miss_unless_stopped()
	{
		// Each trigger is first touched by a non-player collider, which sends nothing.
		GameObject stobj = Stobj(), flag = Obj("Goal", typeof(GoalFlag)), hit = Obj("EnemyHit", typeof(EnemyHit)), outside = Obj("Out", typeof(StageOutCollider));
		Engine.Step();
		St.PlayerStopBoo = false;
		Collider player = Hit("Player"), other = Hit("Enemy");
		foreach (GameObject go in new[] { flag, hit, outside })
		{
			// Of the player touches, GoalFlag and EnemyHit send SuccessKan and StageOutCollider
			// MissKan. EnemyHit then destroys itself, while the flag stays.
			go.SendMessage("OnTriggerEnter", other);
			go.SendMessage("OnTriggerEnter", player);
		}
		// With PlayerStopBoo set, leaving the stage sends no further MissKan.
		St.PlayerStopBoo = true;
		outside.SendMessage("OnTriggerEnter", player);
		Engine.Step();
		Assert.Equal(new[] { "SuccessKan", "SuccessKan", "MissKan" }, Got(stobj));
		Assert.True(flag);
		Assert.False(hit);
	}

	[Theory]
	[InlineData(7, 0f)]
	[InlineData(42, -0.75f, 0.75f)]
	[InlineData(305, -1.5f, 0f, 1.5f)]
	public void digit_score_places_one_clone_per_digit_centred(int score, params float[] xs)
	{
		var no = Obj("No", typeof(_NoManager)).GetComponent<_NoManager>();
		no.transform.position = new Vector3(10, 2, 0);
		// NoArr[d] is the template for digit d, its object named after the digit.
		no.NoArr = Enumerable.Range(0, 10).Select(i => Engine.Prefab(Obj(i + ""))).ToArray();
		// Clones are children of No, 1.5 apart and centred: digit i of n sits at 1.5·i - 0.75·(n -
		// 1), so 42 gives -0.75 and 0.75.
		no.SendMessage("NoFontKan", score);
		string digits = score.ToString();
		for (int i = 0; i < xs.Length; i++)
			Assert.Equal(new Vector3(xs[i], 0, 0), GameObject.Find("No/" + digits[i] + "(Clone)").transform.localPosition);
	}
}

/// <summary>Records the round's messages that reach its object; lists every probe that loads.</summary>
public class RoundProbe : Receiver
{
	/// <summary>
	/// Filled by every RoundProbe that runs Main, across all tests, so a test that counts it clears
	/// it first.
	/// </summary>
	public static readonly List<GameObject> loaded = new List<GameObject>();
	public float ball;
	void Main() { loaded.Add(gameObject); }
	void missOnKan() { got.Add("missOnKan"); }
	void LivesKan(int i) { got.Add("LivesKan " + i); }
	void MissKan() { got.Add("MissKan"); }
	void SuccessKan() { got.Add("SuccessKan"); }
	void succesOnKan() { got.Add("succesOnKan"); }
	void GameEndKan() { got.Add("GameEndKan"); }
	void gameover_comp2() { got.Add("gameover_comp2"); }
	void InfoNguiKan(string s) { got.Add("InfoNguiKan " + s); }
	void loading_start(string s) { got.Add("loading_start " + s); }
	void PmissKan() { got.Add("PmissKan"); }
	void PEnterButtonKan() { got.Add("PEnterButtonKan"); }
	void PDownButtonKan() { got.Add("PDownButtonKan"); }
	void PPressButtonKan() { got.Add("PPressButtonKan"); }
	void PAttackKan() { got.Add("PAttackKan"); }
	void BgmStopKan() { got.Add("BgmStopKan"); }
	void Pdead_bgm() { got.Add("Pdead_bgm"); }
	void paperKan2() { got.Add("paperKan2"); }
	void TextChangeKan(string s) { got.Add("TextChangeKan " + s); }
	void OnDeadKan2() { got.Add("OnDeadKan2"); }
	void ReverseKan() { got.Add("ReverseKan"); }
	void TimeStopKan(string s) { got.Add("TimeStopKan " + s); }
	/// <summary>
	/// Keeps the value so the enemy test can check it lies within the ball's start and end pair.
	/// </summary>
	void BallStart(float v) { ball = v; got.Add("BallStart"); }
	void DeadCKan(GameObject g) { got.Add("DeadCKan " + g.name); }
}

/// <summary>Counts the passes of TimeWatch_NoUpdate's chain.</summary>
public class RoundTicks : TimeWatch_NoUpdate
{
	/// <summary>
	/// One count per yieldKan, taken before the base pass runs, so ticks is the number of passes
	/// the chain has made.
	/// </summary>
	public int ticks;
	public override void yieldKan() { ticks++; base.yieldKan(); }
}
