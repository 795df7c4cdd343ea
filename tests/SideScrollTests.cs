/*
 * Exercises side-scroller behaviours in a simulated engine: each test builds a scene from bare
 * GameObjects, drives it with SendMessage, touches and timed engine runs, then asserts on
 * positions, component states and the messages that arrive. SideProbe is the shared recorder: any
 * object carrying it appends "name.Method arg" lines to one static list, which each test compares
 * with its expected message order. The constructor clears that list, and Dispose fails a test if
 * the engine collected any errors. Helpers build tagged colliders and parent chains so each test
 * body stays focused on inputs and outcomes.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using UnityEngine;
using Xunit;

/// <summary>Keeps the messages it gets.</summary>
public class SideProbe : MonoBehaviour
{
	/// <summary>
	/// Static, so every probe in a scene appends to one list; it outlives each test and is cleared
	/// only by the test class constructor.
	/// </summary>
	public static List<string> log = new List<string>();
	/// <summary>
	/// CallerMemberName fills m with the calling stub's name, so each one-line handler logs
	/// "objectName.Method" plus its argument. Unity objects are logged by name and other values by
	/// ToString; a Vector3 at (1,2,0), for example, becomes "(1.0, 2.0, 0.0)".
	/// </summary>
	void L(object v = null, [CallerMemberName] string m = "") { log.Add(gameObject.name + "." + m + (v == null ? "" : " " + (v is Object o ? o.name : v))); }
	/// <summary>
	/// Each stub only records that the message arrived; the overloads taking a value let
	/// SendMessage calls with an argument find a receiver and put that value in the log.
	/// </summary>
	void gameover_comp2() => L(); void hankan() => L(); void PDeadColKan() => L(); void HitOnTrigger() => L();
	void CloneKan() => L(); void OneShotBgm(object v) => L(v); void JumpBoxKan(object v) => L(v); void BossSnailHit() => L();
	void wigglee() => L(); void CloudDustKan(object v) => L(v); void CloudDustKan2(object v) => L(v); void Ontrue() => L();
	void pepper_get(object v) => L(v); void vegetable_eff(object v) => L(v); void GoalKan() => L();
	/// <summary>
	/// enemy_dead has both forms because the expected logs contain it both with no value and with a
	/// position.
	/// </summary>
	void SuperDamageKan() => L(); void enemy_dead(object v) => L(v); void enemy_dead() => L(); void Jump_hit() => L();
	void RigidFall_BGM1(object v) => L(v); void BlockLastKan() => L(); void BulletSetKan(object v) => L(v);
	void OnDeadKan() => L(); void PuzzleBgmKan() => L(); void TimeManagerKan(object v) => L(v);
}

/// <summary>
/// Implementing IDisposable makes xUnit call Dispose after every test.
/// </summary>
public class SideScrollTests : Scene, System.IDisposable
{
	/// <summary>
	/// xUnit builds a fresh instance per test, so clearing here keeps earlier tests' messages out
	/// of the comparison.
	/// </summary>
	public SideScrollTests() { Log.Clear(); }

	static List<string> Log => SideProbe.log;

	/// <summary>
	/// An error the engine collected fails the test even when every assert passed.
	/// </summary>
	public void Dispose() { Assert.Empty(Engine.errors); }

	/// <summary>
	/// Wires player, kamera and ColorAni onto a probed Stobj and steps the engine once before
	/// returning. When no player is given, a probed one is created so its messages are logged.
	/// </summary>
	static GameObject Bind(GameObject player = null)
	{
		var st = Obj("Stobj", typeof(St), typeof(SideProbe)).GetComponent<St>();
		st.player = player ?? Obj("player", typeof(SideProbe));
		st.kamera = Obj("kamera", typeof(SideProbe));
		st.ColorAni = Obj("ColorAni", typeof(Animation));
		Engine.Step();
		return st.player;
	}

	/// <summary>
	/// The Collider is added last and returned, so it can be passed straight to trigger handlers as
	/// the other party.
	/// </summary>
	static Collider Col(string name, string tag = "Untagged", params System.Type[] types)
	{
		GameObject go = Obj(name, types);
		go.tag = tag;
		return go.AddComponent<Collider>();
	}

	/// <summary>
	/// The object is named after the component type and already has a collider and an Animation,
	/// because many assertions read collider.enabled or animation.played.
	/// </summary>
	static T Add<T>(params System.Type[] types) where T : Component
	{
		GameObject go = Col(typeof(T).Name, "Untagged", types).gameObject;
		go.AddComponent<Animation>();
		return go.AddComponent<T>();
	}

	static void Hit(Component on, Collider other, string message = "OnTriggerEnter") { on.SendMessage(message, other); }

	/// <summary>
	/// Creates a new parent for the component's transform and returns it, so nested calls build
	/// chains such as hand under hero under 2D Side Scroller.
	/// </summary>
	static Transform Put(Component c, string parent) { return c.transform.parent = Obj(parent).transform; }

	static Vector3 V(float x, float y, float z = 0) { return new Vector3(x, y, z); }

	static Vector3 At(Component c) { return c.transform.position; }

	/// <summary>
	/// Runs in 0.02 s frames and returns x afterwards, so a test can compare x before and after a
	/// stretch of motion.
	/// </summary>
	static float Go(Component c, float seconds) { Engine.Run(seconds, 0.02f); return At(c).x; }

	/// <summary>
	/// The exact positions checked at 0.5 s must match at both frame lengths, so the movement must
	/// not depend on frame rate.
	/// </summary>
	[Theory]
	[InlineData(0.02f)]
	[InlineData(0.01f)]
	public void PaintPlayer_runs_jumps_stops_dies(float frame)
	{
		var pp = Obj("player", typeof(PaintPlayer)).GetComponent<PaintPlayer>();
		Put(pp, "2D Side Scroller");
		pp.transform.position = V(0, 0.5f);
		pp.M_skin = 0.1f; pp.inAirMultiplier = pp.jump_gravity = 1;
		(pp.SmoothFollow2D = Obj("camera").AddComponent<SmoothFollow2D>()).target = pp.transform;
		Bind(pp.gameObject);
		// A touch at x 600 in Moved phase drives the player; after 0.5 s it must be at x 1.64 and
		// y 3.023.
		var touch = Input.touches = new[] { new Touch { position = V(600, 0), phase = TouchPhase.Moved } };
		Engine.Run(0.5f, frame);
		float x = At(pp).x;
		Assert.Equal(1.64f, x, 3);
		Assert.Equal(3.023f, At(pp).y, 3);
		// Moving the touch to x 40 must reverse direction, so x keeps falling.
		touch[0].position.x = 40;
		x = Go(pp, 0.6f);
		Assert.True(Go(pp, 0.1f) < x);
		// With no touches, x must still fall afterwards.
		Input.touches = new Touch[0];
		x = Go(pp, 0.1f);
		Assert.True(Go(pp, 0.1f) < x);
		x = Go(pp, 0.4f);
		// After MoveStopKan with true, restoring the rightward touch must leave x exactly
		// unchanged for 0.2 s.
		pp.SendMessage("MoveStopKan", true);
		Input.touches = touch;
		Assert.Equal(x, Go(pp, 0.2f));
		// dead_kan must send gameover_comp2 to Stobj and disable the player, its camera follow and
		// its collider.
		pp.SendMessage("dead_kan");
		Assert.Equal(new[] { "Stobj.gameover_comp2" }, Log);
		Assert.False(pp.enabled || pp.SmoothFollow2D.enabled || pp.collider.enabled);
	}

	[Fact]
	public void BoundBall_hops_turns_carries_hides()
	{
		var attack = Col("attack_coli");
		var hero = Put(Put(attack, "hand"), "hero");
		var inner = Put(hero, "2D Side Scroller");
		Put(inner, "2D Side Scroller");
		// The enemy_muteki tag, jumpSpeed 2 and a 0.5 s interval configure a ball whose waiting
		// and hop timing the next asserts check.
		var b = Obj("ball", typeof(CharacterController), typeof(BoundBall)).GetComponent<BoundBall>();
		b.tag = "enemy_muteki"; b.jumpSpeed = 2; b.jump_gravity = 1; b.jumo_interval = 0.5f;
		// x must stay put until 0.48 s; by 0.58 s the ball must be moving toward negative x and be
		// above the ground.
		float x = Go(b, 0.1f);
		Assert.Equal(x, Go(b, 0.38f));
		Assert.True(Go(b, 0.1f) < x && At(b).y > 0);
		// Touching BoundBall_Change must flip the ball, so x grows afterwards.
		Hit(Add<BoundBall_Change>(), b.collider);
		x = At(b).x;
		Assert.True(Go(b, 0.1f) > x);
		// The attack collider entering must reparent hero onto the ball, and exiting must return
		// hero to the inner 2D Side Scroller.
		Hit(b, attack);
		Assert.Same(b.transform, hero.parent);
		Hit(b, attack, "OnTriggerExit");
		Assert.Same(inner, hero.parent);
		b.SendMessage("visible_off");
		Assert.False(b.gameObject.activeInHierarchy);
	}

	[Fact]
	public void guns_fire_by_interval_and_facing()
	{
		// Spawned copies carry the "(Clone)" suffix, so instances are looked up by that name.
		GameObject Find(string n) => GameObject.Find(n + "(Clone)");
		var hero = Obj("hero", typeof(SideProbe));
		var g = Add<BicGun>(); var m = Add<BicGunMonkey>();
		var body = g.Psc = Add<SidescrollControl>();
		body.transform.parent = g.transform.parent = m.transform.parent = hero.transform;
		g.positionX = m.positionX = 1;
		g.bullet = Engine.Prefab(Obj("shot", typeof(Collider), typeof(Rigidbody)));
		m.bullet = Engine.Prefab(Obj("nut", typeof(Collider), typeof(Rigidbody)));
		g.bullet.rigidbody.isKinematic = m.bullet.rigidbody.isKinematic = true;
		g.AddFor = m.AddFor = V(100, 0, 50);
		hero.tag = "Player";
		// Two seconds with hero tagged Player, then untagged: no shot may exist 0.9 s later, yet
		// one must exist by 1.1 s.
		Engine.Run(2);
		hero.tag = "Untagged";
		Engine.Run(0.9f);
		Assert.Null(Find("shot"));
		Engine.Run(0.2f);
		var shot = Find("shot");
		// The shot spawns positionX = 1 ahead, and AddFor (100,0,50) must end as velocity (2,0,1).
		Assert.Equal(V(1, 0), At(shot.transform));
		Assert.Equal(V(2, 0, 1), shot.rigidbody.velocity);
		Object.Destroy(shot); Object.Destroy(Find("nut"));
		// Turning the body 180° must mirror the gun: spawn at x -1 with velocity (-2,0) and no z,
		// while the monkey's nut keeps (2,0,1).
		body.transform.Rotate(0, 180, 0);
		Engine.Run(1);
		shot = Find("shot");
		Assert.Equal(V(-1, 0), At(shot.transform));
		Assert.Equal(V(-2, 0), shot.rigidbody.velocity);
		Assert.Equal(V(2, 0, 1), Find("nut").rigidbody.velocity);
		// With LevelUp0 at 3, BulletSelect must send BulletSetKan with eff3 to the player and
		// remove itself; the Assert.False relies on a destroyed Unity object comparing false.
		PlayerPrefs.SetInt("LevelUp0", 3);
		var s = Add<BulletSelect>();
		s.player = hero; s.BullEff3 = Obj("eff3");
		Engine.Step();
		Assert.Equal(new[] { "hero.BulletSetKan eff3" }, Log);
		Assert.False(s);
	}

	[Fact]
	public void props_wake_hit_explode_reset()
	{
		Bind();
		var icon = Engine.Prefab(Obj("icon"));
		var enemy = Col("enemy", "Enemy", typeof(SideProbe));
		var r = Add<rigidbody>(typeof(Rigidbody), typeof(Renderer));
		var raft = Add<rigidbody_ikada>(typeof(Rigidbody), typeof(Renderer));
		var e = Add<rigid_exp>(typeof(Rigidbody), typeof(Renderer), typeof(AudioSource));
		r.tag = raft.tag = e.tag = "rigidbody";
		r.catch_icon = raft.catch_icon = e.catch_icon = icon;
		r.EnemyHit = true;
		r.transform.position = V(0, 3);
		(raft.zeroPosi = Obj("mark")).transform.position = V(3, 0);
		e.rigidExpBgm01 = new AudioClip("b1"); e.rigidExpBgm02 = new AudioClip("b2");
		e.exp_eff = Engine.Prefab(Add<rigid_exp_eff>().gameObject);
		var z = Add<rigid_zero>();
		var look = z.visible = Obj("look"); z.tag = "rigid_zero";
		var stage = Add<stage_collider>();
		// After 1.6 s the props must be at rest: kinematic, hidden, the zero look object off and
		// both catch icons off.
		Engine.Run(1.6f);
		Assert.True(r.rigidbody.isKinematic && !r.renderer.enabled && !look.activeInHierarchy && !r.catch_icon.activeInHierarchy && !e.catch_icon.activeInHierarchy);
		// Entering stage_collider wakes them: shown, non-kinematic and the look object active.
		Hit(stage, r.collider); Hit(stage, raft.collider); Hit(stage, z.collider);
		Assert.True(r.renderer.enabled && !r.rigidbody.isKinematic && look.activeInHierarchy);
		Engine.Run(0.5f);
		Assert.True(At(r).y < 2 && At(raft).y < -1 && !r.catch_icon.activeInHierarchy);
		// A collision with the enemy from below must log Jump_hit and enemy_dead.
		r.SendMessage("OnCollisionEnter", new Collision(enemy, V(0, -3)));
		// zero_posi must return each prop to its start: the raft to the mark at (3,0) and r to
		// (0,3).
		raft.SendMessage("zero_posi"); r.SendMessage("zero_posi");
		Assert.Equal((V(3, 0), V(0, 3)), (At(raft), At(r)));
		look.transform.position = V(5, 5);
		// Leaving the stage must move rigid_zero onto its look object; zero_posi then puts look
		// back at the origin.
		Hit(stage, z.collider, "OnTriggerExit");
		Assert.Equal(At(look.transform), At(z));
		z.SendMessage("zero_posi");
		Assert.Equal(Vector3.zero, At(look.transform));
		Hit(stage, r.collider, "OnTriggerExit");
		Assert.True(r.rigidbody.isKinematic && !r.renderer.enabled);
		// Two collisions must yield one animation play and the push tag, so the second is ignored
		// while exploding.
		for (int i = 0; i < 2; i++) e.SendMessage("OnCollisionEnter", new Collision(enemy, V(0, 2)));
		Assert.True(e.tag == "push" && e.animation.played.Count == 1);
		// animation_exit must play both clips in order, restore the rigidbody tag, set z to -1 and
		// hide the renderer.
		e.SendMessage("animation_exit");
		Assert.Equal(new[] { "Play b1", "Play b2" }, e.audio.played);
		Assert.True(e.tag == "rigidbody" && At(e).z == -1 && !e.renderer.enabled);
		// The spawned explosion effect must kill an enemy it touches, logged with a position
		// argument.
		Hit(GameObject.Find("rigid_exp_eff(Clone)").transform, enemy);
		Hit(Add<snail_delet_collider>(), r.collider);
		// A step is needed before a destroyed object reads as false.
		Engine.Step();
		Assert.False(r);
		Assert.Equal(new[] { "Stobj.Jump_hit", "enemy.enemy_dead", "Stobj.RigidFall_BGM1 rigidbody", "Stobj.RigidFall_BGM1 rigid_exp",
			"enemy.enemy_dead (0.0, 0.2, 0.0)" }, Log);
	}

	[Fact]
	public void blocks_freeze_break_and_stack()
	{
		Bind();
		var block = Obj("block", typeof(Rigidbody), typeof(BlockRigid));
		var awake = Obj("awake", typeof(Rigidbody), typeof(RigidSleep)).rigidbody; awake.useGravity = false;
		// After one step BlockRigid must have a scale from 8 to 10 and an x speed of at least 3,
		// while RigidSleep keeps the other body awake.
		Engine.Step();
		float s = block.transform.localScale.x;
		Assert.True(s >= 8 && s <= 10 && block.rigidbody.velocity.x >= 3 && !awake.IsSleeping());
		// The block's rigidbody must survive 4.9 s and be gone, together with BlockRigid, by 5.1
		// s.
		Engine.Run(4.9f);
		Assert.True(block.rigidbody);
		Engine.Run(0.2f);
		Assert.False(block.rigidbody || block.GetComponent<BlockRigid>());
		var wall = Add<BlockBreak>();
		wall.transform.position = V(1, 2);
		// Across a Player hit and a damage hit, the wall must end destroyed and log a single
		// CloudDustKan at its position (1,2).
		Hit(wall, Col("x", "Player")); Hit(wall, Col("hit", "damage"));
		var last = Add<BlockLast>();
		// Two player hits must log BlockLastKan only once.
		Hit(last, Col("p", "Player")); Hit(last, Col("p", "Player"));
		var ladder = Add<BlockLastHasigo>(); ladder.NextPosi = 4;
		// A stage_collider hit must spawn a copy NextPosi = 4 above, at (0,4).
		Hit(ladder, Col("stage_collider"));
		Engine.Step();
		Assert.False(wall);
		Assert.Equal(V(0, 4), At(GameObject.Find("BlockLastHasigo(Clone)").transform));
		Assert.Equal(new[] { "Stobj.CloudDustKan (1.0, 2.0, 0.0)", "Stobj.BlockLastKan" }, Log);
	}

	[Fact]
	public void stage_triggers_send_and_move()
	{
		var player = Bind();
		Collider hero = Col("hero", "Player"), foe = Col("foe", "Enemy", typeof(SideProbe)), dmg = Col("dmg", "damage");
		var pOn = Add<Player_OnTrigger>(); var sOn = Add<Stage_OnTrigger>();
		pOn.sendOBJ = player; sOn.sendOBJ = St.Stobj;
		var box = Add<JumpBox>(); box.jumpBgm = new AudioClip("jump");
		var sp = Add<special4>();
		foreach (var e in new[] { sp.enemy1 = Obj("e1"), sp.enemy2 = Obj("e2") }) e.SetActiveRecursively(false);
		var s33 = Add<stage3_3>(); var wood = Add<wood_break>();
		var t = Add<tekkyuu>(); t.render = Obj("render");
		var c = Add<tekkyuuC>();
		c.kusariPosi = Obj("kp"); c.kusariPa = Engine.Prefab(Obj("links")); c.ani = c.animation;
		c.maruta1 = c.maruta2 = Obj("m", typeof(SideProbe));
		var u = Add<uekibachi>();
		u.obj = Obj("flower"); u.FlowerBgm = new AudioClip("flower");
		var dm = Add<DownMaruta>();
		dm.Wiggle = Obj("w").AddComponent<wiggle>(); dm.GoalDel = Obj("gd").AddComponent<GoalDel>();
		dm.Wiggle.enabled = dm.GoalDel.enabled = false;
		dm.GoalDel.Goal = Obj("goal");
		var goal = Add<GoalCollider>(); goal.trans = V(7, 1);
		var stage = Put(Put(goal, "piece"), "stage");
		var body = Put(foe, "body").gameObject.AddComponent<Collider>();
		var sk = Add<SuckCllider>(); var frame = Put(sk, "frame");
		Collider item = Col("item", "Item"), rock = Col("rock"), stone = Col("stone", "rigidbody"), suck = Col("suck", "suck");
		item.transform.position = V(3, 0); suck.transform.position = V(0, 2.5f);
		var tc = Add<TransformChild>();
		// Stepping first must let uekibachi hide its flower before any hit.
		Engine.Step();
		Assert.False(u.obj.activeInHierarchy);
		// Each handler is hit by matching and mismatched parties; the expected log lists only the
		// messages that must result, in order.
		Hit(pOn, foe); Hit(sOn, hero);
		Hit(Add<AtCollider>(), hero); Hit(Add<PlayerDead>(), foe);
		Hit(pOn, hero); Hit(sOn, foe);
		Hit(Add<TogeCollider>(), Col("stage_collider"));
		Hit(box, hero); Hit(box, Col("JumpOk"));
		Hit(Add<snail_collider>(), Col("attack_coli"));
		Hit(sp, hero);
		Hit(s33, foe); Hit(s33, dmg); Hit(wood, dmg);
		wood.SendMessage("anime_exit");
		t.SendMessage("rakka"); t.SendMessage("delet"); t.SendMessage("turn");
		c.SendMessage("delet"); c.SendMessage("delet");
		u.SendMessage("OnCollisionEnter", new Collision(rock, Vector3.zero));
		Hit(Add<vegetable_pepper>(), hero);
		Hit(dm, hero); Hit(goal, hero);
		Hit(tc, foe); Hit(tc, stone); Hit(sk, suck);
		Hit(Add<Magnet>(), item, "OnTriggerStay");
		Hit(Add<SuperShot>(), foe, "OnTriggerStay");
		Assert.True(sp.enemy1.activeInHierarchy && sp.enemy2.activeInHierarchy && !t.render.activeInHierarchy);
		Assert.Equal("1 2 wood_break", s33.animation.played.Count + " " + box.animation.played.Count + " " + wood.animation.played[0]);
		Assert.False(s33.collider.enabled || wood.collider.enabled || u.collider.enabled || dm.collider.enabled || body.enabled);
		Assert.True(dm.Wiggle.enabled && !dm.GoalDel.enabled && body.transform.parent == tc.transform && stone.transform.parent == tc.transform);
		// One stay call to Magnet must pull the item from x 3 to 2.85.
		Assert.Equal(V(2.85f, 0), At(item));
		Assert.Equal(2.5f, frame.position.y);
		// After 1.5 s the colour flash must have finished "test", the rock and pepper must be gone
		// and the player must sit under stage at (7,1).
		Engine.Run(1.5f);
		var flash = St._ColorAni.animation;
		Assert.True(flash.played[0] == "test" && !flash.isPlaying && !rock && !GameObject.Find("vegetable_pepper"));
		Assert.True(player.transform.parent == stage && At(player.transform) == V(7, 1));
		Assert.True(dm.GoalDel.enabled && u.obj.activeInHierarchy && !t.render.activeInHierarchy);
		// A further 2.6 s must bring back tekkyuu's render and have tekkyuuC playing with chain
		// links spawned.
		Engine.Run(2.6f);
		Assert.True(t.render.activeInHierarchy && c.animation.isPlaying && GameObject.Find("links(Clone)"));
		Assert.Equal(new[] { "player.hankan", "player.PDeadColKan", "player.HitOnTrigger", "Stobj.HitOnTrigger", "Stobj.CloneKan",
			"Stobj.OneShotBgm jump", "player.JumpBoxKan 10", "Stobj.OneShotBgm jump", "player.BossSnailHit",
			"kamera.wigglee", "kamera.wigglee", "Stobj.CloudDustKan2 (0.0, 0.0, 0.0)", "Stobj.pepper_get vegetable_pepper",
			"Stobj.vegetable_eff (0.0, 0.0, 0.0)", "foe.SuperDamageKan", "player.GoalKan", "Stobj.OneShotBgm flower",
			"m.Ontrue", "m.Ontrue" }, Log);
	}

	[Fact]
	public void knock_offs_and_pickups_fly()
	{
		var hime = Add<AddForce_Hime>(typeof(SideProbe)); hime.tag = "Enemy";
		var spin = Obj("spin", typeof(PlayerDead_Togedan)).transform;
		var coin = Add<EnemyGet>(); coin.jump_gravity = 0.2f;
		// 0.04 s frames; spin must reach y 0.7534 after 0.4 s.
		Engine.Run(0.4f, 0.04f);
		Assert.Equal(0.7534f, spin.position.y, 4);
		Assert.True(spin.position.x > 0.9f && At(coin).y > 0.05f);
		// An AddForce hit must send hime to (-2,2) with its collider off; a Left hit must freeze
		// coin's x while it falls.
		Hit(hime, Col("bat", "AddForce")); Hit(coin, Col("Left"));
		Vector3 p = At(coin);
		Engine.Run(0.4f, 0.04f);
		Assert.Equal(V(-2, 2), At(hime));
		Assert.True(!hime.collider.enabled && spin.position.y < 0.5f && At(coin).x == p.x && At(coin).y < p.y);
		// MoveXKan with 1 must restart x motion, and an Under hit must destroy the coin.
		coin.SendMessage("MoveXKan", 1f);
		Assert.True(Go(coin, 0.1f) > p.x);
		Hit(coin, Col("Under"));
		Engine.Step();
		Assert.False(coin);
		Assert.Equal(new[] { "AddForce_Hime.OnDeadKan" }, Log);
	}

	/// <summary>
	/// A touch at (300,300) for one step, then an Ended touch offset by dx, dy, gives the gesture
	/// code one complete swipe.
	/// </summary>
	static void Swipe(float dx, float dy)
	{
		Input.touches = new[] { new Touch { position = V(300, 300) } };
		Engine.Step();
		Input.touches[0] = new Touch { position = V(300 + dx, 300 + dy), phase = TouchPhase.Ended };
		Engine.Step();
	}

	[Fact]
	public void swipes_move_the_hole_and_rearm()
	{
		Bind();
		Add<Gesture>();
		var hole = Add<HoleMovie>(typeof(SwipOn));
		(hole.Swip = Add<SenroSwip>().gameObject).GetComponent<SenroSwip>().hole = hole.gameObject;
		var piece = Col("piece");
		Put(piece, "tile").position = V(5, 5);
		// A swipe of (-200,10) must move the hole to (1.5,0), and the upward swipe after it must
		// be ignored.
		Swipe(-200, 10);
		Assert.Equal(V(1.5f, 0), At(hole));
		Swipe(0, 200);
		Assert.Equal(V(1.5f, 0), At(hole));
		// Touching a piece must move its tile parent from (5,5) to the origin.
		Hit(hole, piece);
		Assert.Equal(Vector3.zero, piece.transform.parent.position);
		Engine.Run(0.2f);
		// After 0.2 s a downward swipe must work again, moving the hole to (1.5,1.5).
		Swipe(0, -200);
		Assert.Equal(V(1.5f, 1.5f), At(hole));
		// _Collider3 must shift the hole a further 1.5 in x.
		Hit(hole, Col("_Collider3"));
		Assert.Equal(V(3, 1.5f), At(hole));
		Assert.Equal(new[] { "Stobj.TimeManagerKan 4", "Stobj.PuzzleBgmKan", "Stobj.TimeManagerKan 2" }, Log);
	}
}
