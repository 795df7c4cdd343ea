using System.Collections.Generic;
using System.Runtime.CompilerServices;
using UnityEngine;
using Xunit;

/// <summary>Stands for the scripts that get the side-scroll messages; keeps "object.message value".</summary>
public class SideProbe : MonoBehaviour
{
	public static List<string> log = new List<string>();
	void L(object v, [CallerMemberName] string m = "") { log.Add(gameObject.name + "." + m + (v == null ? "" : " " + v)); }
	void gameover_comp2(object v) => L(v);
	void hankan(object v) => L(v);
	void PDeadColKan(object v) => L(v);
	void HitOnTrigger(object v) => L(v);
	void CloneKan(object v) => L(v);
	void OneShotBgm(object v) => L(v);
	void JumpBoxKan(object v) => L(v);
	void BossSnailHit(object v) => L(v);
	void wigglee(object v) => L(v);
	void CloudDustKan(object v) => L(v);
	void CloudDustKan2(object v) => L(v);
	void Ontrue(object v) => L(v);
	void pepper_get(object v) => L(v);
	void vegetable_eff(object v) => L(v);
	void GoalKan(object v) => L(v);
	void SuperDamageKan(object v) => L(v);
	void enemy_dead(object v) => L(v);
	void Jump_hit(object v) => L(v);
	void RigidFall_BGM1(object v) => L(v);
	void BlockLastKan(object v) => L(v);
	void BulletSetKan(object v) => L(v);
	void OnDeadKan(object v) => L(v);
	void PuzzleBgmKan(object v) => L(v);
	void TimeManagerKan(object v) => L(v);
}

public class SideScrollTests : Scene
{
	public SideScrollTests() { SideProbe.log.Clear(); }

	static GameObject Bind(GameObject player = null)
	{
		var st = Obj("Stobj", typeof(St), typeof(SideProbe)).GetComponent<St>();
		st.player = player ?? Obj("player", typeof(SideProbe));
		st.kamera = Obj("kamera", typeof(SideProbe));
		st.ColorAni = Obj("ColorAni", typeof(Animation));
		Engine.Step();
		return st.player;
	}

	static Collider Col(string name, string tag = "Untagged", params System.Type[] types)
	{
		GameObject go = Obj(name, types);
		go.tag = tag;
		return go.AddComponent<Collider>();
	}

	static T Add<T>(params System.Type[] types) where T : Component
	{
		GameObject go = Col(typeof(T).Name, "Untagged", types).gameObject;
		go.AddComponent<Animation>();
		return go.AddComponent<T>();
	}

	static void Hit(Component on, Collider other, string message = "OnTriggerEnter") { on.SendMessage(message, other); }

	static Vector3 At(Component c) { return c.transform.position; }
	static Vector3 At(GameObject go) { return go.transform.position; }

	static float Go(Component c, float seconds) { Engine.Run(seconds, 0.02f); return At(c).x; }

	[Fact]
	public void J40_PaintPlayer_runs_to_the_touched_side_eases_back_jumps_on_landing_stops_and_dies()
	{
		var pp = Obj("player", typeof(PaintPlayer)).GetComponent<PaintPlayer>();
		pp.transform.parent = Obj("2D Side Scroller").transform;
		pp.transform.position = new Vector3(0, 0.5f, 0);
		pp.M_skin = 0.1f; pp.inAirMultiplier = pp.jump_gravity = 1;
		pp.SmoothFollow2D = Obj("camera").AddComponent<SmoothFollow2D>();
		pp.SmoothFollow2D.target = pp.transform;
		Bind(pp.gameObject);
		Input.touches = new[] { new Touch { position = new Vector2(600, 0), phase = TouchPhase.Stationary } };
		float x = Go(pp, 0.5f);
		Assert.True(x > 0 && At(pp).y > 1);
		Input.touches[0].position.x = 40;
		x = Go(pp, 0.6f);
		Assert.True(Go(pp, 0.1f) < x);
		Input.touches = new Touch[0];
		x = Go(pp, 0.1f);
		Assert.True(Go(pp, 0.1f) < x);
		x = Go(pp, 0.3f);
		Assert.Equal(x, Go(pp, 0.1f));
		pp.SendMessage("MoveStopKan", true);
		Input.touches = new[] { new Touch { position = new Vector2(600, 0), phase = TouchPhase.Moved } };
		Assert.Equal(x, Go(pp, 0.2f));
		pp.SendMessage("dead_kan");
		Assert.Equal(new[] { "Stobj.gameover_comp2" }, SideProbe.log);
		Assert.False(pp.enabled || pp.SmoothFollow2D.enabled || pp.collider.enabled);
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void J41_BoundBall_hops_each_interval_turns_carries_the_attacker_and_hides()
	{
		var inner = Obj("2D Side Scroller");
		inner.transform.parent = Obj("2D Side Scroller").transform;
		var hero = Obj("hero");
		hero.transform.parent = inner.transform;
		var attack = Col("attack_coli");
		attack.transform.parent = Obj("hand").transform;
		attack.transform.parent.parent = hero.transform;
		var b = Obj("ball", typeof(CharacterController), typeof(BoundBall)).GetComponent<BoundBall>();
		b.tag = "enemy_muteki";
		b.jumpSpeed = 2; b.jump_gravity = 1; b.jumo_interval = 0.5f;
		float x = Go(b, 0.1f);
		Assert.Equal(x, Go(b, 0.38f));
		Assert.Equal(0, At(b).y);
		Assert.True(Go(b, 0.1f) < x && At(b).y > 0);
		Hit(Add<BoundBall_Change>(), b.collider);
		x = At(b).x;
		Assert.True(Go(b, 0.1f) > x);
		Hit(b, attack);
		Assert.Same(b.transform, hero.transform.parent);
		Hit(b, attack, "OnTriggerExit");
		Assert.Same(inner.transform, hero.transform.parent);
		b.SendMessage("visible_off");
		Assert.False(b.gameObject.activeInHierarchy);
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void J42_guns_fire_each_interval_by_facing_not_while_tagged_and_the_level_bullet_is_handed_on()
	{
		var hero = Obj("hero", typeof(SideProbe));
		var body = Obj("body", typeof(SidescrollControl));
		var g = Obj("gun", typeof(BicGun)).GetComponent<BicGun>();
		var m = Obj("monkey", typeof(BicGunMonkey)).GetComponent<BicGunMonkey>();
		body.transform.parent = g.transform.parent = m.transform.parent = hero.transform;
		g.Psc = body.GetComponent<SidescrollControl>();
		g.bullet = Engine.Prefab(Obj("shot", typeof(Collider), typeof(Rigidbody)));
		m.bullet = Engine.Prefab(Obj("nut", typeof(Collider), typeof(Rigidbody)));
		g.bullet.rigidbody.isKinematic = m.bullet.rigidbody.isKinematic = true;
		g.positionX = m.positionX = 1;
		g.AddFor = m.AddFor = new Vector3(100, 0, 50);
		hero.tag = "Player";
		Engine.Run(2);
		Assert.Null(GameObject.Find("shot(Clone)"));
		hero.tag = "Untagged";
		Engine.Run(0.9f);
		Assert.Null(GameObject.Find("shot(Clone)"));
		Engine.Run(0.2f);
		var shot = GameObject.Find("shot(Clone)");
		Assert.Equal(new Vector3(1, 0, 0), At(shot));
		Assert.Equal(new Vector3(2, 0, 1), shot.rigidbody.velocity);
		Object.Destroy(shot);
		Object.Destroy(GameObject.Find("nut(Clone)"));
		body.transform.Rotate(0, 180, 0);
		Engine.Run(1);
		shot = GameObject.Find("shot(Clone)");
		Assert.Equal(new Vector3(-1, 0, 0), At(shot));
		Assert.Equal(new Vector3(-2, 0, 0), shot.rigidbody.velocity);
		Assert.Equal(new Vector3(2, 0, 1), GameObject.Find("nut(Clone)").rigidbody.velocity);
		PlayerPrefs.SetInt("LevelUp0", 3);
		var s = Obj("select", typeof(BulletSelect)).GetComponent<BulletSelect>();
		s.player = hero; s.BullEff3 = Obj("eff3");
		Engine.Step();
		Assert.Equal(new[] { "hero.BulletSetKan eff3 (GameObject)" }, SideProbe.log);
		Assert.False(s);
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void J43_props_wake_in_the_stage_hit_enemies_explode_reset_and_are_removed()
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
		raft.zeroPosi = Obj("mark");
		raft.zeroPosi.transform.position = new Vector3(3, 0, 0);
		e.rigidExpBgm01 = new AudioClip("b1"); e.rigidExpBgm02 = new AudioClip("b2");
		e.exp_eff = Engine.Prefab(Add<rigid_exp_eff>().gameObject);
		var z = Add<rigid_zero>();
		z.tag = "rigid_zero";
		var look = z.visible = Obj("look");
		var stage = Add<stage_collider>();
		Engine.Run(1.6f);
		Assert.True(r.rigidbody.isKinematic && !r.renderer.enabled && !look.activeInHierarchy && r.catch_icon.activeInHierarchy);
		foreach (Component o in new Component[] { r, raft, z }) Hit(stage, o.collider);
		Assert.True(r.renderer.enabled && !r.rigidbody.isKinematic && look.activeInHierarchy);
		Engine.Run(0.5f);
		Assert.True(At(r).y < -1 && At(raft).y < -1 && !r.catch_icon.activeInHierarchy);
		r.SendMessage("OnCollisionEnter", new Collision(enemy, new Vector3(0, -3, 0)));
		raft.SendMessage("zero_posi");
		Assert.Equal(new Vector3(3, 0, 0), At(raft));
		look.transform.position = new Vector3(5, 5, 0);
		Hit(stage, z.collider, "OnTriggerExit");
		Assert.Equal(At(look), At(z));
		z.SendMessage("zero_posi");
		Assert.Equal(Vector3.zero, At(look));
		Hit(stage, r.collider, "OnTriggerExit");
		Assert.True(r.rigidbody.isKinematic && !r.renderer.enabled);
		for (int i = 0; i < 2; i++) e.SendMessage("OnCollisionEnter", new Collision(enemy, new Vector3(0, 2, 0)));
		Assert.Equal("push", e.tag);
		e.SendMessage("animation_exit");
		Assert.Equal(new[] { "rigid_exp" }, e.animation.played);
		Assert.Equal(new[] { "Play b1", "Play b2" }, e.audio.played);
		Assert.True(e.tag == "rigidbody" && At(e).z == -1 && !e.renderer.enabled);
		Hit(GameObject.Find("rigid_exp_eff(Clone)").transform, enemy);
		Hit(Add<snail_delet_collider>(), r.collider);
		Engine.Step();
		Assert.False(r);
		Assert.Equal(new[] { "Stobj.Jump_hit", "enemy.enemy_dead", "Stobj.RigidFall_BGM1 rigidbody", "Stobj.RigidFall_BGM1 rigid_exp",
			"enemy.enemy_dead (0.0, 0.2, 0.0)" }, SideProbe.log);
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void J44_blocks_freeze_keep_awake_break_report_the_last_and_stack_ladders()
	{
		Bind();
		var block = Obj("block", typeof(Rigidbody), typeof(BlockRigid));
		var awake = Obj("awake", typeof(Rigidbody), typeof(RigidSleep)).rigidbody;
		awake.useGravity = false;
		Engine.Step();
		float s = block.transform.localScale.x;
		Assert.True(s >= 8 && s <= 10 && block.rigidbody.velocity.x >= 3 && !awake.IsSleeping());
		Engine.Run(4.9f);
		Assert.NotNull(block.rigidbody);
		Engine.Run(0.2f);
		Vector3 rest = At(block);
		Engine.Step();
		Assert.True(block.rigidbody == null && block.GetComponent<BlockRigid>() == null && At(block) == rest);
		var wall = Add<BlockBreak>();
		wall.transform.position = new Vector3(1, 2, 0);
		Hit(wall, Col("x", "Player"));
		Hit(wall, Col("hit", "damage"));
		var last = Add<BlockLast>();
		Hit(last, Col("p", "Player"));
		Hit(last, Col("p", "Player"));
		var ladder = Add<BlockLastHasigo>();
		ladder.NextPosi = 4;
		Hit(ladder, Col("stage_collider"));
		Engine.Step();
		Assert.False(wall);
		Assert.Equal(new Vector3(0, 4, 0), At(GameObject.Find("BlockLastHasigo(Clone)")));
		Assert.Equal(new[] { "Stobj.CloudDustKan (1.0, 2.0, 0.0)", "Stobj.BlockLastKan" }, SideProbe.log);
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void J45_stage_triggers_send_their_messages_switch_colliders_and_move_what_they_touch()
	{
		var player = Bind();
		Collider hero = Col("hero", "Player"), foe = Col("foe", "Enemy", typeof(SideProbe)), dmg = Col("dmg", "damage");
		var pOn = Add<Player_OnTrigger>();
		var sOn = Add<Stage_OnTrigger>();
		pOn.sendOBJ = sOn.sendOBJ = player;
		var box = Add<JumpBox>();
		box.jumpBgm = new AudioClip("jump");
		var sp = Add<special4>();
		sp.enemy1 = Obj("e1"); sp.enemy2 = Obj("e2");
		sp.enemy1.SetActiveRecursively(false); sp.enemy2.SetActiveRecursively(false);
		var s33 = Add<stage3_3>();
		var wood = Add<wood_break>();
		var t = Add<tekkyuu>();
		t.render = Obj("render");
		var c = Add<tekkyuuC>();
		c.kusariPosi = Obj("kp"); c.kusariPa = Engine.Prefab(Obj("links")); c.ani = c.animation;
		c.maruta1 = Obj("m1", typeof(SideProbe)); c.maruta2 = Obj("m2", typeof(SideProbe));
		var u = Add<uekibachi>();
		u.obj = Obj("flower"); u.FlowerBgm = new AudioClip("flower");
		var dm = Add<DownMaruta>();
		dm.Wiggle = Obj("w").AddComponent<wiggle>(); dm.GoalDel = Obj("gd").AddComponent<GoalDel>();
		dm.Wiggle.enabled = dm.GoalDel.enabled = false;
		dm.GoalDel.Goal = Obj("goal");
		var goal = Add<GoalCollider>();
		goal.trans = new Vector3(7, 1, 0);
		goal.transform.parent = Obj("piece").transform;
		var stage = goal.transform.parent.parent = Obj("stage").transform;
		var h = Add<Hashigo>();
		h.SuckCllider = Col("sc").gameObject; h.PlayerHitCollider = Col("hc").gameObject;
		var body = Col("body");
		foe.transform.parent = body.transform;
		var sk = Add<SuckCllider>();
		var frame = sk.transform.parent = Obj("frame").transform;
		Collider item = Col("item", "Item"), rock = Col("rock"), stone = Col("stone", "rigidbody"), suck = Col("suck", "suck");
		item.transform.position = new Vector3(3, 0, 0);
		suck.transform.position = new Vector3(0, 2.5f, 0);
		var tc = Add<TransformChild>();
		Engine.Step();
		Assert.False(u.obj.activeInHierarchy);
		Hit(Add<AtCollider>(), hero);
		Hit(Add<PlayerDead>(), foe);
		Hit(pOn, hero); Hit(pOn, foe); Hit(sOn, hero); Hit(sOn, foe);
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
		h.SendMessage("OffColliderKan");
		Assert.False(h.SuckCllider.collider.enabled || h.PlayerHitCollider.collider.enabled || h.collider.enabled);
		h.SendMessage("OnColliderKan");
		Assert.True(!h.SuckCllider.collider.enabled && h.PlayerHitCollider.collider.enabled && h.collider.enabled);
		Hit(tc, foe); Hit(tc, stone); Hit(sk, suck);
		Hit(Add<Magnet>(), item, "OnTriggerStay");
		Hit(Add<SuperShot>(), foe, "OnTriggerStay");
		Assert.True(sp.enemy1.activeInHierarchy && sp.enemy2.activeInHierarchy && !t.render.activeInHierarchy);
		Assert.Equal(new[] { "" }, s33.animation.played);
		Assert.Equal(new[] { "", "" }, box.animation.played);
		Assert.Equal(new[] { "wood_break" }, wood.animation.played);
		Assert.False(s33.collider.enabled || wood.collider.enabled || u.collider.enabled || dm.collider.enabled || body.enabled);
		Assert.True(dm.Wiggle.enabled && !dm.GoalDel.enabled && body.transform.parent == tc.transform && stone.transform.parent == tc.transform);
		Assert.Equal(new Vector3(2.85f, 0, 0), At(item));
		Assert.Equal(2.5f, frame.position.y);
		Engine.Run(0.1f);
		Assert.Equal(new[] { "test" }, St._ColorAni.animation.played);
		Assert.False(St._ColorAni.animation.isPlaying || rock || GameObject.Find("vegetable_pepper"));
		Assert.Same(stage, player.transform.parent);
		Assert.Equal(new Vector3(7, 1, 0), At(player));
		Engine.Run(4);
		Assert.True(dm.GoalDel.enabled && u.obj.activeInHierarchy && t.render.activeInHierarchy && c.animation.isPlaying);
		Assert.NotNull(GameObject.Find("links(Clone)"));
		Assert.Equal(new[] { "player.hankan", "player.PDeadColKan", "player.HitOnTrigger", "player.HitOnTrigger", "Stobj.CloneKan",
			"Stobj.OneShotBgm jump (AudioClip)", "player.JumpBoxKan 10", "Stobj.OneShotBgm jump (AudioClip)", "player.BossSnailHit",
			"kamera.wigglee", "kamera.wigglee", "Stobj.CloudDustKan2 (0.0, 0.0, 0.0)", "Stobj.pepper_get vegetable_pepper",
			"Stobj.vegetable_eff (0.0, 0.0, 0.0)", "foe.SuperDamageKan", "player.GoalKan", "Stobj.OneShotBgm flower (AudioClip)",
			"m1.Ontrue", "m2.Ontrue" }, SideProbe.log);
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void J46_knock_offs_fly_off_when_struck_and_pickups_hop_stop_at_walls_and_leave_at_the_bottom()
	{
		var hime = Add<AddForce_Hime>(typeof(SideProbe));
		hime.tag = "Enemy";
		var spin = Obj("spin", typeof(PlayerDead_Togedan)).transform;
		var coin = Add<EnemyGet>();
		coin.jump_gravity = 0.2f;
		Engine.Run(0.4f, 0.04f);
		Assert.Equal(Vector3.zero, At(hime));
		Assert.Equal(0.7534f, spin.position.y, 4);
		Assert.Equal(10, spin.eulerAngles.z, 3);
		Assert.True(spin.position.x > 0.9f && At(coin).y > 0.05f);
		Hit(hime, Col("bat", "AddForce"));
		Hit(coin, Col("Left"));
		Vector3 p = At(coin);
		Engine.Run(0.4f, 0.04f);
		Assert.Equal(new Vector3(-2, 2, 0), At(hime));
		Assert.True(!hime.collider.enabled && spin.position.y < 0.5f && At(coin).x == p.x && At(coin).y < p.y);
		coin.SendMessage("MoveXKan", 1f);
		Assert.True(Go(coin, 0.1f) > p.x);
		Hit(coin, Col("Under"));
		Engine.Step();
		Assert.False(coin);
		Assert.Equal(new[] { "AddForce_Hime.OnDeadKan" }, SideProbe.log);
		Assert.Empty(Engine.errors);
	}

	static void Swipe(float dx, float dy)
	{
		Input.touches = new[] { new Touch { position = new Vector2(300, 300) } };
		Engine.Step();
		Input.touches[0] = new Touch { position = new Vector2(300 + dx, 300 + dy), phase = TouchPhase.Ended };
		Engine.Step();
		Input.touches = new Touch[0];
	}

	[Fact]
	public void J47_a_swipe_moves_the_hole_a_tile_contacts_move_it_or_send_pieces_back_and_rearm_the_swipe()
	{
		Bind();
		Obj("gesture", typeof(Gesture));
		var swip = Obj("swip", typeof(SenroSwip));
		var hole = Add<HoleMovie>(typeof(SwipOn));
		swip.GetComponent<SenroSwip>().hole = hole.gameObject;
		hole.Swip = swip;
		var piece = Col("piece");
		piece.transform.parent = Obj("tile").transform;
		piece.transform.parent.position = new Vector3(5, 5, 0);
		Swipe(-200, 10);
		Assert.Equal(new Vector3(1.5f, 0, 0), At(hole));
		Swipe(0, 200);
		Assert.Equal(new Vector3(1.5f, 0, 0), At(hole));
		Hit(hole, piece);
		Assert.Equal(Vector3.zero, piece.transform.parent.position);
		Engine.Run(0.2f);
		Swipe(0, -200);
		Assert.Equal(new Vector3(1.5f, 1.5f, 0), At(hole));
		Hit(hole, Col("_Collider3"));
		Assert.Equal(new Vector3(3, 1.5f, 0), At(hole));
		Engine.Run(0.2f);
		Swipe(200, 0);
		Assert.Equal(new Vector3(1.5f, 1.5f, 0), At(hole));
		Assert.Equal(new[] { "Stobj.TimeManagerKan 4", "Stobj.PuzzleBgmKan", "Stobj.TimeManagerKan 2", "Stobj.TimeManagerKan 3" }, SideProbe.log);
		Assert.Empty(Engine.errors);
	}
}
