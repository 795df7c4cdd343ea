// The start: plays the engine's part for one ping-pong round. It builds the scene objects from the
// real scripts, runs frames, sends the touches and the ball's hit messages, and prints what happened.
using System;
using System.Linq;
using UnityEngine;

/// <summary>
/// Every public field the scripts read is set before the first Engine.Run, because AddComponent
/// only queues a script; its Main, OnEnable and Start first run on that frame, so they see the
/// wiring from their first call.
/// </summary>
static class Program
{
	static GameObject Obj(string name, GameObject parent = null)
	{
		var go = new GameObject(name);
		if (parent != null) go.transform.parent = parent.transform;
		return go;
	}

	static UILabel Label(string name) { return Obj(name).AddComponent<UILabel>(); }

	static void Main()
	{
		Console.OutputEncoding = System.Text.Encoding.UTF8;
		Console.WriteLine("Best score kept from earlier runs: " + PlayerPrefs.GetInt("BestScore"));

		var camera = Obj("Main Camera");
		camera.tag = "MainCamera";
		camera.AddComponent<Camera>();
		camera.transform.position = new Vector3(0, 0, -10);

		// The object holding St: music, the round's clock and the HUD.
		var stobj = Obj("Stobj");
		var st = stobj.AddComponent<St>();
		var audio = stobj.AddComponent<AudioSource>();
		var bgm = stobj.AddComponent<BGM>();
		bgm.main_stage01_intro = new AudioClip("stage01_intro");
		bgm.main_stage01_loop = new AudioClip("stage01_loop");
		bgm.paper2 = new AudioClip("paper2");
		bgm.player_dead = new AudioClip("player_dead");
		var round = stobj.AddComponent<TimeManager>();
		var hud = stobj.AddComponent<status_ngui_manager>();
		hud.ScoreUILAbel = Label("ScoreLabel");
		hud.Score = Label("GameOverScore");
		hud.TotalScore = Label("GameOverTotalScore");
		hud.TotalScoreLabel = Label("TotalScoreLabel");
		hud.gameOverLabel = Label("GameOverLabel");
		hud.lives = Label("Lives");
		hud.InfoLabel = Label("InfoLabel");
		hud.InfoGui = Obj("InfoGui");
		hud.InfoGuiAnime = hud.InfoGui.AddComponent<Animation>();
		// Each name must match a public field of status_ngui_manager exactly, or GetField returns
		// null and SetValue throws a NullReferenceException.
		foreach (string panel in new[] { "TopLeftGui", "TopRightGui", "gamecomp", "menu_button", "sns_button", "fadein", "ani_start", "_janken", "poause_now", "FlashAlpha" })
			typeof(status_ngui_manager).GetField(panel).SetValue(hud, Obj(panel));
		hud.gamecomp.SetActiveRecursively(false);
		hud.menu_button.SetActiveRecursively(false);
		hud.sns_button.SetActiveRecursively(false);

		// The racket: its script wakes up when the round starts.
		var racket = Obj("player");
		racket.AddComponent<Collider>();
		var play = racket.AddComponent<player>();
		// Disabled before it has loaded, so no OnDisable is sent. Its Main still runs on the first
		// frame, but Step gives it no Start or Update until something sets enabled back to true.
		play.enabled = false;
		play.rakket = Obj("rakket", racket);
		play.rakket.AddComponent<Renderer>();
		play.Anime = racket.AddComponent<Animation>();
		play.tex = Obj("HitCount");
		play.tex.AddComponent<TextMeshStr>().txt = play.tex.AddComponent<TextMesh>();
		// BallArr and BallColor are parallel arrays: the name at index i belongs to the colour at
		// index i, and RacketColour relies on that.
		play.BallArr = new[] { "Red", "Blue", "Yellow" };
		play.BallColor = new[] { new Color(1, 0, 0), new Color(0, 0, 1), new Color(1, 1, 0) };
		play.StopperLeft = -2;
		play.StopperRight = 2;
		play.P_Idol = Obj("P_Idol");
		play.P_Dead = Obj("P_Dead");
		play.P_Dead.SetActiveRecursively(false);
		st.player = racket;
		st.kamera = camera;

		round.PlayerScript = play;
		round.EnterButton = Obj("EnterButton");
		round.EnterButton.SetActiveRecursively(false);
		round._janken = hud._janken;
		round.PlayDestroy = Obj("PlayDestroy");

		// The ball waves, cloned from prefabs kept out of the scene.
		var enemies = Obj("enemy").AddComponent<enemy>();
		// Engine.Prefab keeps these templates out of the scene, so they get no calls and Find
		// skips them. Their clones are named like Red(Clone), which the count further down looks
		// for.
		enemies.BallArr = play.BallArr.Select(n => Engine.Prefab(new GameObject(n))).ToArray();
		enemies.DeadC = Engine.Prefab(new GameObject("DeadC"));
		enemies.StartPosi = new[] { -2f, -1f, 0f };
		enemies.EndPosi = new[] { -1f, 0f, 2f };

		// At 1/60 s a frame this is 30 frames, and the first of them loads every script queued by
		// AddComponent above.
		Engine.Run(0.5f);
		Console.WriteLine("Round started, score label: " + hud.ScoreUILAbel.text);

		// A finger lands at the middle of the screen and drags 80 pixels right.
		for (int x = 320; x <= 400; x += 10)
		{
			Input.touches = new[] { new Touch { position = new Vector2(x, 300), phase = x == 320 ? TouchPhase.Began : TouchPhase.Moved } };
			Engine.Step();
		}
		// An empty array means the finger is up, and the extra frame lets the scripts see that.
		Input.touches = new Touch[0];
		Engine.Step();
		Console.WriteLine("Racket dragged to x = " + racket.transform.position.x.ToString("0.00"));

		Engine.Run(2);
		string colour = RacketColour(play);
		Console.WriteLine("A " + colour + " ball hits the " + colour + " racket");
		// The string value makes Send look first for a one-parameter PAttackKan on the racket's
		// scripts. RequireReceiver is the default, so if nothing receives it a line goes into
		// Engine.errors.
		racket.SendMessage("PAttackKan", colour);
		Engine.Step();
		Console.WriteLine("Hits: " + play.tex.GetComponent<TextMesh>().text + ", score " + St.St_ScoreInt);

		Engine.Run(1);
		// Find returns at most one object per name, so this counts the colours present in the
		// wave, from 0 to 3.
		Console.WriteLine("Balls in the wave: " + play.BallArr.Count(n => GameObject.Find(n + "(Clone)") != null));
		// The three names are distinct and the racket's is one of them, so at least two differ and
		// First always finds one.
		string wrong = play.BallArr.First(n => n != RacketColour(play));
		Console.WriteLine("A " + wrong + " ball hits the " + RacketColour(play) + " racket");
		racket.SendMessage("PAttackKan", wrong);
		Engine.Run(3);

		Console.WriteLine(hud.gameOverLabel.text + ": " + hud.Score.text + ", " + hud.TotalScoreLabel.text + " " + hud.TotalScore.text);
		Console.WriteLine("Game-over panel shown: " + hud.gamecomp.activeInHierarchy + ", menu shown: " + hud.menu_button.activeInHierarchy + ", HUD shown: " + hud.TopLeftGui.activeInHierarchy);
		Console.WriteLine("Best score kept in PlayerPrefs: " + PlayerPrefs.GetInt("BestScore"));
		Console.WriteLine("Audio: " + string.Join(", ", audio.played));
		foreach (string error in Engine.errors) Console.WriteLine("Error: " + error);
	}

	static string RacketColour(player play)
	{
		// Array.IndexOf compares colours exactly. A colour missing from BallColor gives -1, and
		// the indexing then throws. Example: (0, 0, 1) is at index 1, which gives Blue.
		return play.BallArr[Array.IndexOf(play.BallColor, play.rakket.renderer.material.color)];
	}
}
