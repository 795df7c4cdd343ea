/*
 * Exercises the movement, spawn, removal, scrolling, rotation, shake and camera scripts, each
 * placed at a known position under a camera tagged MainCamera at z -10, with a Stobj object giving
 * the camera and player fields. MoverProbe sits on every prefab and on Stobj. Each clone adds
 * itself to one shared static list as it loads, and Made filters that list by clone name to get
 * spawn positions; the probe also records MoveStopKan messages. The list and St.MoveStopBoo are
 * static, so the constructor, which xUnit runs for each test, clears both.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Records each clone as it loads, and the MoveStopKan messages.</summary>
public class MoverProbe : Receiver
{
	public static readonly List<GameObject> made = new List<GameObject>();
	/// <summary>
	/// Made reads only names ending in "(Clone)", so any other object added here is ignored.
	/// </summary>
	void Main() { made.Add(gameObject); }
	void MoveStopKan(bool b) { got.Add("MoveStopKan " + b); }
}

public class MoverTests : Scene
{
	/// <summary>
	/// Runs before every test, since xUnit makes a new instance for each, so no clones or frozen
	/// state leak in from another test.
	/// </summary>
	public MoverTests() { MoverProbe.made.Clear(); St.MoveStopBoo = false; }

	/// <summary>
	/// The expected spawn ranges below are this camera's x and y plus offsets, and PozisionRandom's
	/// clones take its z of -10.
	/// </summary>
	static GameObject Cam(float x, float y)
	{
		var c = Obj("camera", typeof(Camera));
		c.tag = "MainCamera";
		c.transform.position = new Vector3(x, y, -10);
		return c;
	}
	/// <summary>
	/// player defaults to null for tests that need only the camera.
	/// </summary>
	static St Stobj(GameObject kamera, GameObject player = null)
	{
		var st = Obj("Stobj", typeof(St), typeof(MoverProbe)).GetComponent<St>();
		st.kamera = kamera; st.player = player;
		return st;
	}
	/// <summary>
	/// Wrapped in a one-element array because the spawners take their RandamObj as an array.
	/// </summary>
	static GameObject[] Prefab(string name) { return new[] { Engine.Prefab(Obj(name, typeof(MoverProbe))) }; }
	static Vector3[] Made(string name) { return MoverProbe.made.Where(g => g.name == name + "(Clone)").Select(g => g.transform.position).ToArray(); }
	static T Add<T>(string name, float x = 0, float y = 0, float z = 0) where T : Component
	{
		var o = Obj(name, typeof(T));
		o.transform.position = new Vector3(x, y, z);
		return o.GetComponent<T>();
	}
	/// <summary>
	/// Inclusive range check widened by 1e-4 on each side, so a float such as 3.00005 still counts
	/// inside 2..3.
	/// </summary>
	static void In(float v, float from, float to) { Assert.InRange(v, from - 1e-4f, to + 1e-4f); }

	[Fact]
	public void spawners_clone_at_their_intervals_inside_their_ranges_and_RandamInstant_by_the_score()
	{
		// The camera sits at (10, 2), and one step runs before any spawner exists.
		Stobj(Cam(10, 2));
		Engine.Step(0.1f);
		// While the score is 12, RandamInstant is expected to spawn nothing.
		St.St_ScoreInt = 12;
		var ri = Add<RandamInstant>("ri", 0, 0, 5);
		ri.SecChangeTrue = true; ri.StartX = -1; ri.EndX = 1; ri.StartY = 2; ri.EndY = 3; ri.RandamObj = Prefab("RI");
		var pr = Add<PozisionRandom>("pr");
		pr.VecStart = new Vector3(-1, -1, 0); pr.VecEnd = new Vector3(1, 1, 0); pr.RandamObj = Prefab("PR");
		var pa = Add<PositionRandomArr>("pa");
		pa.Type1 = new[] { new Vector3(1, 1, 0), new Vector3(2, 2, 0) }; pa.Type2 = new[] { new Vector3(9, 9, 0) }; pa.RandamObj = Prefab("PA");
		Add<ScreenRandamX>("sx").RandamObj = Prefab("SX");
		var sy = Add<ScreenRandamY>("sy", 0, 0, 3);
		sy.Up_True = true; sy.RandamObj = Prefab("SY");
		var ad = Add<AddAndDestroy>("ad", 4, 5, 6);
		ad.Obj = Prefab("AD")[0];
		// After one 0.1 s step, AddAndDestroy has cloned at its own (4, 5, 6), and
		// PositionRandomArr at the only Type2 point (9, 9, 0).
		Engine.Step(0.1f);
		Assert.Equal(new[] { new Vector3(4, 5, 6) }, Made("AD"));
		Assert.Equal(new[] { new Vector3(9, 9, 0) }, Made("PA"));
		// At 2.6 s there is still no RI clone, while PR has made two.
		Engine.Run(2.4f, 0.1f);
		Assert.Empty(Made("RI"));
		Assert.Equal(2, Made("PR").Length);
		// Dropping the score to 3 lets RandamInstant spawn on the next step, inside x -1..1 and y
		// 2..3 at its own z 5.
		St.St_ScoreInt = 3;
		Engine.Step(0.1f);
		Vector3 r = Assert.Single(Made("RI"));
		In(r.x, -1, 1); In(r.y, 2, 3); Assert.Equal(5, r.z);
		// 6.6 s in total still shows one RI clone; the step to 6.7 s brings the second, 4 s after
		// the first.
		Engine.Run(3.9f, 0.1f);
		Assert.Single(Made("RI"));
		Engine.Step(0.1f);
		Assert.Equal(2, Made("RI").Length);
		// PA's first three clones all take Type2's point, and every later one a Type1 point, 7 in
		// all. PR, SX and SY have each cloned 6 times by 6.7 s.
		Assert.Equal(new[] { new Vector3(9, 9, 0) }, Made("PA").Take(3).Distinct());
		Assert.All(Made("PA").Skip(3), p => Assert.Contains(p, pa.Type1));
		Assert.Equal(7, Made("PA").Length);
		Assert.All(new[] { "PR", "SX", "SY" }, n => Assert.Equal(6, Made(n).Length));
		// Camera (10, 2) plus offsets between VecStart and VecEnd gives x 9..11 and y 1..3, and
		// the camera's z gives -10.
		Assert.All(Made("PR"), p => { In(p.x, 9, 11); In(p.y, 1, 3); Assert.Equal(-10, p.z); });
		// SX clones share x 31.667 with y within 2 ± 4. SY clones sit at y 12 with x within 10 ±
		// 8/3, keeping their spawner's z 3.
		Assert.All(Made("SX"), p => { Assert.Equal(31.667f, p.x, 3); In(p.y, -2, 6); });
		Assert.All(Made("SY"), p => { In(p.x, 7.333f, 12.667f); Assert.Equal(12, p.y, 4); Assert.Equal(3, p.z); });
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void timed_removal_after_Sec_when_the_particles_stop_and_off_screen()
	{
		Cam(10, 0);
		var sd = Add<SecDestroy>("sd");
		sd.Sec = 0.5f;
		var sk = Obj("sk", typeof(ParticleSystem), typeof(SyurikenStop));
		sk.GetComponent<SyurikenStop>().shuriken = sk.GetComponent<ParticleSystem>();
		// Placed at x 10, the camera's centre.
		var so = Add<ScreenOut>("so", 10);
		so.NullObj = Engine.Prefab(new GameObject("edge"));
		// Through 0.5 s all three survive, SecDestroy's own 0.5 s included.
		Engine.Run(0.5f, 0.1f);
		Assert.True(sd && sk && so);
		// Stopping the particles and moving so to x 13.4, just past the right edge at 10 + 10/3 ≈
		// 13.333, makes all three go within one step.
		sk.GetComponent<ParticleSystem>().isStopped = true;
		so.transform.position = new Vector3(13.4f, 0, 0);
		Engine.Step(0.1f);
		Assert.False(sd || sk || so);
		// The clone of the edge prefab is gone a step later.
		Engine.Step(0.1f);
		Assert.Null(GameObject.Find("edge(Clone)"));
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void straight_movers_step_scale_by_score_pause_reverse_and_end()
	{
		// A score of 12 scales these movers' speeds.
		St.St_ScoreInt = 12;
		var bullet = Add<Bullet1>("bullet");
		var msd = Add<MoveSecDelete>("msd");
		msd.x = 0.1f; msd.y = 0.05f; msd.DeleteYield = 0.3f;
		var tai = Add<Taiboku>("tai");
		var goal = Obj("goal");
		goal.transform.position = new Vector3(0.9f, 1.2f, 0);
		var gd = Add<GoalDel>("gd");
		gd.Goal = goal;
		var ud = Add<UpDownPosition>("ud");
		// Five 0.04 s steps. The bullet reaches y 1, msd (0.6, 0.25, 0), tai x -0.65 with |y| 0.95
		// and UpDownPosition y 1. GoalDel stops at (0.3, 0.4, 0), and the goal object has been
		// removed.
		Engine.Run(0.2f, 0.04f);
		Assert.Equal(1, bullet.transform.position.y, 4);
		Assert.Equal(new Vector3(0.6f, 0.25f, 0), msd.transform.position);
		Assert.Equal(-0.65f, tai.transform.position.x, 4);
		Assert.Equal(0.95f, Mathf.Abs(tai.transform.position.y), 4);
		Assert.False(goal);
		Assert.Equal(new Vector3(0.3f, 0.4f, 0), gd.transform.position);
		Assert.Equal(1, ud.transform.position.y, 4);
		// After ReverseKan and freezing, msd holds still while tai stands at (-1.3, 0, 0).
		tai.SendMessage("ReverseKan");
		St.MoveStopBoo = true;
		Engine.Run(0.2f, 0.04f);
		Assert.Equal(new Vector3(0.6f, 0.25f, 0), msd.transform.position);
		Assert.Equal(new Vector3(-1.3f, 0, 0), tai.transform.position);
		// 0.08 s after unfreezing, msd still exists, GoalDel's object is inactive and
		// UpDownPosition has disabled itself at y -0.2..0; msd is removed on the next step.
		St.MoveStopBoo = false;
		Engine.Run(0.08f, 0.04f);
		Assert.True(msd);
		Assert.False(gd.gameObject.activeInHierarchy);
		In(ud.transform.position.y, -0.2f, 0);
		Assert.False(ud.enabled);
		Engine.Step(0.04f);
		Assert.False(msd);
		// A collider with no tag leaves the bullet alone.
		bullet.SendMessage("OnTriggerEnter", Obj("wall").AddComponent<Collider>());
		Engine.Step(0.04f);
		Assert.True(bullet);
		// A collider tagged Enemy removes the bullet by the next step.
		var enemy = Obj("enemy").AddComponent<Collider>();
		enemy.tag = "Enemy";
		bullet.SendMessage("OnTriggerEnter", enemy);
		Engine.Step(0.04f);
		Assert.False(bullet);
	}

	[Fact]
	public void wavy_movers_follow_the_sine_turn_at_the_screen_bounds_and_end()
	{
		Cam(0, 0);
		var player = Obj("player");
		Stobj(null, player);
		var sx = Add<SineMoveX>("sx");
		// sokudo 10 sets the sine's rate; x is the fixed coordinate and y the amplitude, with
		// Rote_True adding a tilt.
		sx.sokudo = 10; sx.x = -0.1f; sx.y = 0.5f; sx.Rote_True = true; sx.GoalPosi = -0.35f;
		var sy = Add<SineMoveY>("sy");
		sy.sokudo = 10; sy.x = 0.5f; sy.y = 0.1f; sy.GoalPosi = 0.35f;
		var fish = Add<sakana>("fish", 4.64f);
		var wave = Add<wave_position>("wave");
		wave.sokudo = 2 * (float)Math.PI; wave.x = 0.1f;
		var rot = wave.gameObject.AddComponent<wave_rotation>();
		rot.sokudo = 2 * (float)Math.PI;
		Engine.Step(0.04f);
		// Time.time is read back after the step so the expected values use the same phase t: sx at
		// (-0.1, 0.5·sin 10t), tilted 10·sin 10t degrees, and sy at (0.5·sin 10t, 0.1).
		float sin = Mathf.Sin(Time.time * 10);
		Assert.Equal(new Vector3(-0.1f, 0.5f * sin, 0), sx.transform.position);
		Assert.Equal(sin * 10, sx.transform.eulerAngles.z, 3);
		Assert.Equal(new Vector3(0.5f * sin, 0.1f, 0), sy.transform.position);
		Engine.Step(0.04f);
		// Starting at x 4.64, the fish has turned to face y 180 and then moves left.
		Assert.Equal(180, fish.transform.eulerAngles.y, 3);
		float x = fish.transform.position.x;
		Engine.Step(0.04f);
		Assert.True(fish.transform.position.x < x);
		// Put at -4.64, two steps later it faces y 0 again, and the wave tilt equals 10·sin(2πt).
		fish.transform.position = new Vector3(-4.64f, 0, 0);
		Engine.Step(0.04f);
		Engine.Step(0.04f);
		Assert.Equal(0, fish.transform.eulerAngles.y, 3);
		Assert.Equal(10 * Mathf.Sin(Time.time * 2 * (float)Math.PI), wave.transform.eulerAngles.z, 3);
		Assert.True(fish.transform.position.x > -4.667f);
		In(wave.transform.position.x, 0.012f, 0.013f);
		// Both sine movers have removed themselves by 0.2 s, past their GoalPosi.
		Assert.False(sx || sy);
		// After EOffKan and 0.8 s, the wave rests at x 0, and the fish is parented to the player
		// at its origin, turned about 90° on z.
		fish.SendMessage("EOffKan");
		Engine.Run(0.8f, 0.04f);
		Assert.Equal(0, wave.transform.position.x, 3);
		Assert.Same(player.transform, fish.transform.parent);
		Assert.Equal(Vector3.zero, fish.transform.localPosition);
		In(fish.transform.eulerAngles.z, 88, 91);
		// 2.96 s after GetKan the fish is at y 4.8, and the next step removes it.
		fish.SendMessage("GetKan");
		Engine.Run(2.96f, 0.04f);
		Assert.Equal(4.8f, fish.transform.position.y, 4);
		Engine.Step(0.04f);
		Assert.False(fish);
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void endless_scroll_wraps_to_the_start_and_followers_copy_x()
	{
		var cam = Obj("camera");
		var player = Obj("player");
		Stobj(cam, player);
		var left = Add<Mugen_scroll_Left>("left");
		// Speed -0.5 moves left and top to -0.5 in one 0.04 s step; the second step wraps both
		// back to 0.
		left.sokudo = -0.5f;
		var top = Add<Mugen_scroll_Top>("top");
		top.sokudo = -0.5f;
		// dir starts at x 3 and moves at speed 1 between start -5 and goal 5. It is at 4 after one
		// step and at -4, not 5, after the next.
		var dir = Add<mugen_scroll_Dir>("dir", 3);
		dir.start_pozi = Obj("start"); dir.goal_pozi = Obj("goal"); dir.sokudo = 1;
		dir.start_pozi.transform.position = new Vector3(-5, 0, 0);
		dir.goal_pozi.transform.position = new Vector3(5, 0, 0);
		var water = Add<waterScroll>("water", 0, 1, 2);
		var copy = Add<PositionCopy>("copy", 0, 1, 2);
		// After one step water takes the camera's x 4 while keeping its y 1 and z 2. copy moves
		// toward the player's x 2, reaching 2.025.
		cam.transform.position = new Vector3(4, 5, -10);
		player.transform.position = new Vector3(2, 3, 0);
		Engine.Step(0.04f);
		Assert.Equal(-0.5f, left.transform.position.x, 4);
		Assert.Equal(-0.5f, top.transform.position.y, 4);
		Assert.Equal(4, dir.transform.position.x, 4);
		Assert.Equal(new Vector3(4, 1, 2), water.transform.position);
		Assert.Equal(new Vector3(2.025f, 1, 2), copy.transform.position);
		Engine.Step(0.04f);
		Assert.Equal(Vector3.zero, left.transform.position);
		Assert.Equal(Vector3.zero, top.transform.position);
		Assert.Equal(-4, dir.transform.position.x, 4);
		// With MoveStopBoo set, left stays at 0.
		St.MoveStopBoo = true;
		Engine.Step(0.04f);
		Assert.Equal(Vector3.zero, left.transform.position);
	}

	[Fact]
	public void rotations_scale_speed_at_load_turn_once_and_turn_wait_repeat()
	{
		var loop = Add<loop_rotation>("loop");
		loop.speed = 3;
		var loopT = Add<loop_rotationT>("loopT");
		loopT.z = 90;
		var one = Add<OneRotation>("one");
		one.speed = 30;
		var inv = Obj("inv", typeof(Collider), typeof(LoopRotation_inver)).GetComponent<LoopRotation_inver>();
		inv.speed = 6; inv.loopinterval = 1;
		inv.collider.enabled = false;
		// Five 0.04 s steps: loop at speed 3 turns 15° (3 per step), loopT 18° (90° a second for
		// 0.2 s), one 150° (30 per step) and inv 24°.
		Engine.Run(0.2f, 0.04f);
		Assert.Equal(15, loop.transform.eulerAngles.z, 3);
		Assert.Equal(18, loopT.transform.eulerAngles.z, 3);
		Assert.Equal(150, one.transform.eulerAngles.z, 3);
		Assert.Equal(24, inv.transform.eulerAngles.z, 3);
		// At 11 steps one reaches 330°. The twelfth completes the turn at 0°, and it then disables
		// itself.
		Engine.Run(0.24f, 0.04f);
		Assert.Equal(330, one.transform.eulerAngles.z, 3);
		Engine.Step(0.04f);
		Assert.Equal(0, one.transform.eulerAngles.z, 3);
		Assert.False(one.enabled);
		// inv reaches 330° at 2.24 s and 0° one step later. It then disables itself and enables
		// its collider.
		Engine.Run(1.76f, 0.04f);
		Assert.Equal(330, inv.transform.eulerAngles.z, 3);
		Engine.Step(0.04f);
		Assert.Equal(0, inv.transform.eulerAngles.z, 3);
		Assert.False(inv.enabled);
		Assert.True(inv.collider.enabled);
		// After its 1 s loopinterval it is enabled again with the collider off, and it turns 6° in
		// the next step.
		Engine.Run(1f, 0.04f);
		Assert.True(inv.enabled);
		Assert.False(inv.collider.enabled);
		Engine.Step(0.04f);
		Assert.Equal(6, inv.transform.eulerAngles.z, 3);
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void wigglee_from_tekkyuu_and_wood_break_restarts_the_shake_around_the_current_place()
	{
		var cam = Obj("camera", typeof(wiggle));
		Stobj(cam);
		var ball = Obj("tekkyuu", typeof(tekkyuu));
		var wood = Obj("wood", typeof(wood_break));
		// With neither trigger sent, 0.6 s leave the camera at the origin and the shake disabled.
		Engine.Run(0.6f, 0.05f);
		Assert.Equal(Vector3.zero, cam.transform.position);
		Assert.False(cam.GetComponent<wiggle>().enabled);
		// Each trigger is sent with the camera at a different home. One step later the camera is
		// within 0.1 of that home. 0.5 s later it is exactly back with the shake off, so the shake
		// centres on where the camera was when it began.
		foreach (var (o, kan, x) in new[] { (ball, "rakka", 2f), (wood, "anime_exit", -3f) })
		{
			var home = new Vector3(x, 1, 0);
			cam.transform.position = home;
			o.SendMessage(kan);
			Engine.Step(0.05f);
			Vector3 d = cam.transform.position - home;
			Assert.NotEqual(home, cam.transform.position);
			In(d.x, -0.1f, 0.1f); In(d.y, -0.1f, 0.1f);
			Engine.Run(0.5f, 0.05f);
			Assert.Equal(home, cam.transform.position);
			Assert.False(cam.GetComponent<wiggle>().enabled);
		}
	}

	[Fact]
	public void camera_follows_y_and_turns_to_the_goal_and_back()
	{
		var cam = Cam(0, 0);
		var target = Obj("player");
		target.transform.position = new Vector3(0, 1, 0);
		var follow = cam.AddComponent<SmoothFollow2D>();
		follow.target = target.transform;
		var st = Stobj(cam, target);
		var turn = Add<CameraMoveTurn>("turn", 0, 5);
		// Starts disabled; anStart is what sets it going.
		turn.enabled = false;
		turn.Kamera = cam; turn.SmoothFollow2D = follow; turn.speed = 0.5f; turn.TurnInterval = 0.5f;
		turn.GoalObj = Obj("goal");
		turn.CameraMoveTurnReturn = Obj("bj", typeof(bj));
		// With the target at y 1 the camera stays at the origin for 0.5 s. Once the target moves
		// to y 4, 2 s bring the camera to y 3.9..4.
		Engine.Run(0.5f);
		Assert.Equal(new Vector3(0, 0, -10), cam.transform.position);
		target.transform.position = new Vector3(0, 4, 0);
		Engine.Run(2);
		In(cam.transform.position.y, 3.9f, 4);
		Vector3 start = cam.transform.position;
		turn.GoalObj.transform.position = start + new Vector3(6, 0, 0);
		// Console is redirected to catch the script's "re" and "end" lines, and it is restored
		// before the final asserts.
		TextWriter stdout = Console.Out;
		var printed = new StringWriter();
		Console.SetOut(printed);
		// anStart turns the follow off at once. After one step the goal object is gone and Stobj
		// has received MoveStopKan true.
		turn.SendMessage("anStart");
		Assert.False(follow.enabled);
		Engine.Step(0.1f);
		Assert.False(turn.GoalObj);
		Assert.Equal(new[] { "MoveStopKan True" }, st.GetComponent<MoverProbe>().got);
		// 1.2 s later the camera is 5 right of its start and "re" has been printed.
		Engine.Run(1.2f, 0.1f);
		Assert.Equal(start.x + 5, cam.transform.position.x, 3);
		Assert.Equal("re", printed.ToString().Trim());
		// After 1.4 s more the camera is back at its start with the follow on again and the turn
		// off; MoveStopKan false and "end" have followed.
		Engine.Run(1.4f, 0.1f);
		Console.SetOut(stdout);
		Assert.Equal(start, cam.transform.position);
		Assert.True(follow.enabled);
		Assert.False(turn.enabled);
		Assert.Equal(new[] { "MoveStopKan True", "MoveStopKan False" }, st.GetComponent<MoverProbe>().got);
		Assert.Equal(new[] { "re", "end" }, printed.ToString().Split('\n', StringSplitOptions.RemoveEmptyEntries));
	}

	[Fact]
	public void screen_alignment_of_ScreenAlignSet_and_GroundDefultMove_with_Hashigo()
	{
		var cam = Cam(1, 2);
		Stobj(cam);
		// Object i gets flag i and every flag after it, so each object shows its first flag
		// winning over the later ones: the first, with all six set, still lands on the left edge.
		string[] flags = { "left_align", "right_align", "top_align", "bottom_align", "CenterWidth", "CenterHeight" };
		var set = flags.Select((f, i) =>
		{
			var s = Add<ScreenAlignSet>(f, 5, 5, 5);
			foreach (string g in flags.Skip(i)) typeof(ScreenAlignSet).GetField(g).SetValue(s, true);
			return s.transform;
		}).ToArray();
		var ground = Obj("ground", typeof(Collider), typeof(GroundDefultMove), typeof(Hashigo));
		ground.transform.position = new Vector3(0, 3, 0);
		ground.GetComponent<GroundDefultMove>().DefultY = 1.5f;
		var ladder = ground.GetComponent<Hashigo>();
		ladder.SuckCllider = Obj("suck", typeof(Collider)); ladder.PlayerHitCollider = Obj("hit", typeof(Collider));
		Engine.Step();
		// w = 10/3 is half the view width against a half height of 5. With the camera at (1, 2)
		// the edges are x 1 ± 3.333 and y 2 ± 5, and an edge flag moves only its own axis, leaving
		// the other at 5.
		float w = 10 / 3f;
		Assert.Equal(new[] { new Vector3(1 - w, 5, 5), new Vector3(1 + w, 5, 5), new Vector3(5, 7, 5), new Vector3(5, -3, 5),
			new Vector3(1, 5, 5), new Vector3(5, 2, 5) }, set.Select(t => t.position));
		// The ground sits at 0.8 of the half width right of the camera, x 1 + 2.667, and keeps its
		// y 3 until the camera collider leaves.
		Assert.Equal(1 + 0.8f * w, ground.transform.position.x, 4);
		Assert.Equal(3, ground.transform.position.y);
		cam.transform.position = new Vector3(4, 2, -10);
		var edge = Obj("edge").AddComponent<Collider>();
		edge.tag = "CameraCllider";
		// Leaving the CameraCllider sets y to the camera's 2 plus DefultY 1.5 = 3.5 and z to 0,
		// and disables both ladder colliders.
		ground.SendMessage("OnTriggerExit", edge);
		Assert.Equal(new Vector3(4 + 0.8f * w, 3.5f, 0), ground.transform.position);
		Assert.False(ladder.SuckCllider.collider.enabled || ladder.PlayerHitCollider.collider.enabled);
		// With no step in between, the ground's x follows the camera at once, as a child's world
		// position does through its parent.
		cam.transform.position = new Vector3(5, 2, -10);
		Assert.Equal(5 + 0.8f * w, ground.transform.position.x, 4);
	}
}
