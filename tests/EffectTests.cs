/*
 * Drives the visual-effect scripts through simulated time and checks what they leave behind: alpha
 * fades, floating text, letters appearing in turn, a blinking renderer, sprite-sheet cells,
 * material swaps, preview poses, an HP bar and a homing line. Each test builds objects with Obj
 * and fills the public fields the scripts read. It then advances time with Engine.Step or
 * Engine.Run and asserts on colours, positions, activity and received messages. EffectProbe turns
 * each message that reaches an object into text, so a whole sequence is compared as one string.
 * Where Engine.errors is checked, anything collected there fails the test even when the other
 * asserts pass.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// Appends each message name plus a space to got, so a received sequence reads as one string such
/// as "TimeStart paper TimeStop " with its trailing space.
/// </summary>
public class EffectProbe : MonoBehaviour
{
	public string got = "";
	void TimeStartKan() { got += "TimeStart "; }
	void TimeStopKan() { got += "TimeStop "; }
	void paperKan() { got += "paper "; }
	void BarEndKan() { got += "BarEnd "; }
}

public class EffectTests : Scene
{
	/// <summary>
	/// Reads the alpha of the UIWidget colour, which is the value the fade scripts drive; the
	/// object must carry a UIWidget.
	/// </summary>
	static float A(GameObject go) { return go.GetComponent<UIWidget>().color.a; }
	static string Got(GameObject go) { return go.GetComponent<EffectProbe>().got; }

	[Fact]
	public void fades_step_after_their_delay_and_end_as_each_script_says()
	{
		var flash = Obj("Flash", typeof(UIWidget), typeof(FlashAlpha));
		GameObject fadeOut = Obj("Out", typeof(UIWidget), typeof(Neo_NguiAlpha0)), fadeIn = Obj("In", typeof(UIWidget), typeof(Neo_NguiAlpha1));
		var field = Obj("Field", typeof(UISprite), typeof(field_fadeout)).GetComponent<field_fadeout>();
		var o = fadeOut.GetComponent<Neo_NguiAlpha0>(); var i = fadeIn.GetComponent<Neo_NguiAlpha1>();
		// All three fades share a 0.1 s delay. The field fade runs its speed negative, and the
		// fade-in is given alpha 0.5, the value it is expected to end on.
		o.delay = i.delay = field.delay = 0.1f; o.speed = i.speed = 0.25f; field.speed = -0.25f; i.alpha = 0.5f;
		// One 0.02 s step is enough for FlashAlpha to put the flash at half alpha.
		Engine.Step(0.02f);
		Assert.Equal(0.5f, A(flash), 4);
		// At 0.08 s in total the 0.1 s delay has not run out, so the out fade is still opaque, the
		// in fade transparent and the field fully filled.
		Engine.Run(0.06f, 0.02f);
		Assert.Equal(new[] { 1f, 0f, 1f }, new[] { A(fadeOut), A(fadeIn), field.GetComponent<UISprite>().fillAmount });
		// This brings the total to 0.40 s, 0.3 s past the delay. Flash and field have switched
		// themselves off with the field emptied, while both fades rest at their end alpha and stay
		// active.
		Engine.Run(0.32f, 0.02f);
		Assert.False(flash.activeInHierarchy || field.gameObject.activeInHierarchy);
		Assert.Equal(0f, field.GetComponent<UISprite>().fillAmount);
		Assert.Equal(new[] { 0f, 0.5f }, new[] { A(fadeOut), A(fadeIn) });
		Assert.True(fadeOut.activeInHierarchy && fadeIn.activeInHierarchy);
		// Re-enabling the flash and cycling the fade-out off and on restarts both. One step later
		// the flash is at half alpha again and the fade-out opaque.
		flash.SetActiveRecursively(true);
		fadeOut.SetActiveRecursively(false); fadeOut.SetActiveRecursively(true);
		Engine.Step(0.02f);
		// The flash alpha is rounded to four places because its step arithmetic need not land
		// exactly on 0.5.
		Assert.Equal(new[] { 0.5f, 1f }, new[] { (float)System.Math.Round(A(flash), 4), A(fadeOut) });
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void floating_text_clone_shows_its_text_rises_fades_with_its_shadow_and_goes_letters_appear_in_turn()
	{
		// The shadow is parented to the template, so each clone must bring its own shadow, and the
		// clone's w2 is checked to point at that copy rather than at the template's.
		var prefab = Engine.Prefab(Obj("TextAnime", typeof(TextMesh), typeof(TextMeshStr), typeof(TextMeshAnime)));
		var shadow = Obj("Shadow", typeof(TextMesh));
		shadow.transform.parent = prefab.transform;
		var anime = prefab.GetComponent<TextMeshAnime>();
		prefab.GetComponent<TextMeshStr>().txt = anime.w = prefab.GetComponent<TextMesh>();
		anime.w2 = shadow.GetComponent<TextMesh>();
		anime.delay = 0.1f; anime.speed = 0.5f; anime.YPosi = 0.25f;
		// The clone is made at y 1. With delay 0.1 and speed 0.5, after two 0.05 s steps it is
		// expected at y 1.5, with both text and shadow at alpha 0.5.
		var clone = (GameObject)Object.Instantiate(prefab, new Vector3(0, 1, 0), Quaternion.identity);
		clone.SendMessage("TextChangeKan", "+5");
		Engine.Step(0.05f);
		Engine.Step(0.05f);
		var a = clone.GetComponent<TextMeshAnime>();
		Assert.Equal("+5", a.w.text);
		Assert.Same(clone.transform, a.w2.transform.parent);
		Assert.Equal(new[] { 0.5f, 0.5f, 1.5f }, new[] { a.w.color.a, a.w2.color.a, clone.transform.position.y });
		// A third step removes the clone, which Unity's bool conversion of a destroyed object
		// reports as false. The template's own meshes stay at full alpha with empty text, so the
		// clone's changes never reached it.
		Engine.Step(0.05f);
		Assert.False(clone);
		Assert.Equal(new[] { 1f, 1f }, new[] { anime.w.color.a, anime.w2.color.a });
		Assert.Equal("", anime.w.text);

		var letters = Obj("Letters", typeof(TextMeshStrAnime));
		var arr = letters.GetComponent<TextMeshStrAnime>().TxtObjArr;
		// The three array slots are filled by the test, and each letter is parented to the strip.
		for (int n = 0; n < 3; n++) { arr[n] = Obj("L" + n); arr[n].transform.parent = letters.transform; }
		var tex = Obj("Tex");
		// Tex starts inactive so that TextureActTrue can be seen switching it on.
		tex.SetActiveRecursively(false);
		Obj("Act", typeof(TextureActTrue)).GetComponent<TextureActTrue>().Obj = tex;
		string seen = "";
		// One digit per object per 0.1 s step, 1 meaning active. The expected string puts the
		// first letter on at 0.1 s, tex at 0.2 s, the second letter at 0.3 s and the third at 0.5
		// s.
		for (int n = 0; n < 6; n++)
		{
			Engine.Step(0.1f);
			foreach (var go in new[] { arr[0], arr[1], arr[2], tex }) seen += go.activeInHierarchy ? "1" : "0";
			seen += " ";
		}
		Assert.Equal("1000 1001 1101 1101 1111 1111 ", seen);
		// 0.6 + 1.9 = 2.5 s in total with the strip still present; by 2.7 s it has removed itself.
		Engine.Run(1.9f, 0.1f);
		Assert.True(letters);
		Engine.Run(0.2f, 0.1f);
		Assert.False(letters);
	}

	[Fact]
	public void tenmetu_blinks_each_interval_ends_shown_and_disabled_and_blinks_again_on_onenabled()
	{
		var blink = Obj("Blink", typeof(Renderer), typeof(tenmetu));
		var t = blink.GetComponent<tenmetu>();
		// With interval 0.1 the renderer is expected to switch every two 0.05 s steps.
		t.interval = 0.1f; t.endtime = 0.62f;
		string seen = "";
		// The expected "001100111" reads: hidden at 0.05 and 0.10 s, shown at 0.15 and 0.20 s,
		// hidden at 0.25 and 0.30 s, then shown from 0.35 s with the script disabled by 0.45 s.
		for (int n = 0; n < 9; n++) { Engine.Step(0.05f); seen += blink.renderer.enabled ? "1" : "0"; }
		Assert.Equal("001100111", seen);
		Assert.False(t.enabled);
		// Sending onenabled starts the blinking again, so two steps later the renderer is hidden.
		// Disabling the script then leaves the renderer on.
		blink.SendMessage("onenabled");
		Engine.Step(0.05f); Engine.Step(0.05f);
		Assert.False(blink.renderer.enabled);
		t.enabled = false;
		Assert.True(blink.renderer.enabled);
	}

	[Fact]
	public void sprite_sheets_pick_the_cell_from_time_freeze_on_MoveStopBoo_one_stop_holds_its_end()
	{
		// MoveStopBoo is static and outlives this test, so it is set back to false below; while it
		// is true both sheets are expected to stay frozen.
		St.MoveStopBoo = true;
		var loop = Obj("Loop", typeof(Renderer), typeof(TextureAnime)).GetComponent<TextureAnime>();
		var once = Obj("Once", typeof(Renderer), typeof(TextureAnime_OneStop)).GetComponent<TextureAnime_OneStop>();
		// The loop sheet is 4 by 2 cells, so each cell's scale is 1/4 by 1/2, the (0.25, 0.5)
		// asserted below.
		loop.uvAnimationTileX = once.uvAnimationTileX = 4; loop.uvAnimationTileY = 2;
		once.EndPoint = new Vector2(4, 1);
		var l = loop.renderer.material; var o = once.renderer.material;
		// 0.75 s pass while frozen. The loop sheet sits at offset (0.25, 0) and the one-stop sheet
		// at (0.75, 0).
		Engine.Step(0.55f);
		Engine.Step(0.2f);
		Assert.Equal(new Vector2(0.25f, 0), l.offsets["_MainTex"]);
		Assert.Equal(new Vector2(0.25f, 0.5f), l.scales["_MainTex"]);
		Assert.Equal(new Vector2(0.75f, 0), o.offsets["_MainTex"]);
		St.MoveStopBoo = false;
		// After unfreezing, 0.35 s more gives the loop (0.75, 0.5), and 0.6 s after that (0.25,
		// 0.5). The one-stop sheet stays on (0.75, 0) throughout.
		Engine.Step(0.35f);
		Assert.Equal(new Vector2(0.75f, 0.5f), l.offsets["_MainTex"]);
		Engine.Step(0.6f);
		Assert.Equal(new Vector2(0.25f, 0.5f), l.offsets["_MainTex"]);
		Assert.Equal(new Vector2(0.75f, 0), o.offsets["_MainTex"]);
		// Cycling both objects off and on resets only the one-stop sheet, which is back at (0.25,
		// 0) after 0.15 s; the loop stays on (0.25, 0.5).
		foreach (var go in new[] { loop.gameObject, once.gameObject }) { go.SetActiveRecursively(false); go.SetActiveRecursively(true); }
		Engine.Step(0.15f);
		Assert.Equal(new Vector2(0.25f, 0.5f), l.offsets["_MainTex"]);
		Assert.Equal(new Vector2(0.25f, 0), o.offsets["_MainTex"]);
	}

	[Fact]
	public void materials_get_textures_and_tiling_and_the_background_swaps_at_the_animation_event()
	{
		Texture t1 = new Texture("t1"), t2 = new Texture("t2");
		Obj("Change", typeof(Renderer), typeof(M_TextureChange)).GetComponent<M_TextureChange>().Texture01 = t1;
		var till = Obj("Till", typeof(Renderer), typeof(M_TextureTill_Change)).GetComponent<M_TextureTill_Change>();
		till.Texture01 = t2; till.Tiling = new Vector2(2, 3);
		var set = Obj("Set", typeof(MaterialSet)).GetComponent<MaterialSet>();
		set.material2 = new Material("m2"); set.backGround = new Material("bg"); set.texture2_2 = t1; set.backGroundT = t2;
		// BG carries both background scripts on one object, because the swap is driven by messages
		// that the animation on the same object would send.
		var bg = Obj("BG", typeof(Renderer), typeof(Animation), typeof(BackGroundTxtChange), typeof(BackGroundAnime));
		var swap = bg.GetComponent<BackGroundTxtChange>();
		// Only slot 3 is filled, matching the index sent with BackGroundTxtChangeKan below.
		swap.Anime = bg.animation; swap.TextArr[3] = t2;
		Engine.Step();
		Assert.Same(t1, GameObject.Find("Change").renderer.material.mainTexture);
		Assert.Same(t2, till.renderer.material.mainTexture);
		Assert.Equal(new Vector2(2, 3), till.renderer.material.mainTextureScale);
		Assert.Same(t1, set.material2.mainTexture);
		Assert.Same(t2, set.backGround.mainTexture);
		// BackGroundAnime is expected to have set the ColorGradation clip's speed to 0.15 during
		// the first step.
		Assert.Equal(0.15f, bg.animation["ColorGradation"].speed);
		// BackGroundTxtChangeKan only starts the animation and leaves the texture unset.
		// AnimeOnKan, the animation event, is what applies TextArr[3].
		bg.SendMessage("BackGroundTxtChangeKan", 3);
		Assert.True(bg.animation.isPlaying);
		Assert.Null(bg.renderer.material.mainTexture);
		bg.SendMessage("AnimeOnKan");
		Assert.Same(t2, bg.renderer.material.mainTexture);
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void previews_keep_only_the_newest_pose_clone_facing_the_player_and_taps_drive_the_round()
	{
		// Each pose is a template whose clones are found by their "(Clone)" names.
		GameObject Pose(string n) => Engine.Prefab(Obj(n));
		var man = Obj("Man", typeof(TexAnManager)).GetComponent<TexAnManager>();
		man.AniObj0 = Pose("A0"); man.AniObj4 = Pose("A4");
		man.transform.position = new Vector3(1, 2, 0);
		// The racket starts inactive with gravity off, so the round start can be seen switching it
		// on and the tap turning gravity on.
		var stobj = Obj("Stobj", typeof(St), typeof(EffectProbe));
		var racket = Obj("player", typeof(Rigidbody));
		stobj.GetComponent<St>().player = racket;
		racket.rigidbody.useGravity = false;
		racket.SetActiveRecursively(false);
		var janken = Obj("Janken");
		janken.tag = "_janken";
		var look = Obj("Look");
		// Look is turned 180° about y, so its right vector is (-1, 0, 0). Poses facing the player
		// share it, which is checked as right.x < -0.99.
		look.transform.eulerAngles = new Vector3(0, 180, 0);
		var demo = Obj("Demo", typeof(TapDemoyu)).GetComponent<TapDemoyu>();
		demo.PlayerLook = look.transform;
		demo.P_Idol = Pose("Idol"); demo.P_Attack = Pose("Attack"); demo.P_Attack2 = Pose("Attack2"); demo.P_Victory = Pose("Victory");
		Engine.Step();
		man.SendMessage("TextAni0Kan");
		Assert.Equal(new Vector3(1, 2, 0), GameObject.Find("A0(Clone)").transform.position);
		man.SendMessage("TextAni4Kan");
		Assert.True(GameObject.Find("Idol(Clone)").transform.right.x < -0.99f);
		// TapStartKan is expected to clear the earlier previews except the newest manager clone
		// A4, bring up the attack pose facing the player, activate the racket and hide the object
		// tagged _janken.
		demo.SendMessage("TapStartKan");
		Engine.Step();
		Assert.Null(GameObject.Find("A0(Clone)") ?? GameObject.Find("Idol(Clone)"));
		Assert.NotNull(GameObject.Find("A4(Clone)"));
		Assert.True(GameObject.Find("Attack(Clone)").transform.right.x < -0.99f);
		Assert.True(racket.activeInHierarchy && !janken.activeInHierarchy);
		// A tap at (0.5, 1, 0) launches the racket under gravity with velocity x 7.
		demo.SendMessage("TapOnKan", new Vector3(0.5f, 1, 0));
		Assert.True(racket.rigidbody.useGravity);
		Assert.Equal(7f, racket.rigidbody.velocity.x, 3);
		// PlayerStopBoo is set by 0.25 s and cleared again by 0.31 s. By then Stobj has received
		// TimeStart, paper and TimeStop in that order.
		Engine.Step(0.25f);
		Assert.True(St.PlayerStopBoo);
		Engine.Step(0.06f);
		Assert.False(St.PlayerStopBoo);
		Assert.Equal("TimeStart paper TimeStop ", Got(stobj));
		demo.SendMessage("TapVictoryKan");
		Engine.Step();
		Assert.Null(GameObject.Find("Attack2(Clone)"));
		// Deactivating the demo object takes the victory pose clone with it.
		demo.gameObject.SetActiveRecursively(false);
		Engine.Step();
		Assert.Null(GameObject.Find("Victory(Clone)"));
	}

	[Fact]
	public void hp_bar_shrinks_each_step_keeps_upright_and_at_the_end_tells_both_and_goes()
	{
		var stobj = Obj("Stobj", typeof(St));
		var racket = Obj("player", typeof(EffectProbe));
		stobj.GetComponent<St>().player = racket;
		var target = Obj("Target", typeof(EffectProbe));
		var holder = Obj("Holder");
		// Holder is turned 30° about z, and the bar is expected to cancel that, leaving the
		// holder's angles at zero.
		holder.transform.eulerAngles = new Vector3(0, 0, 30);
		var bar = Obj("Bar", typeof(Hp_TimeType));
		bar.transform.parent = holder.transform;
		// Starting from x scale 2 with Speed 25, the bar is expected at 1.5 after one 0.04 s step
		// and at 0 after four, a quarter of its start each step.
		bar.transform.localScale = new Vector3(2, 1, 1);
		var hp = bar.GetComponent<Hp_TimeType>();
		hp.Speed = 25; hp.SendObj = target; hp.DestroyObj = holder;
		var sample = Obj("Sample", typeof(Hp_sample));
		sample.transform.localScale = new Vector3(3, 1, 1);
		// Console output of one step is captured and the writer restored at once, so later output
		// is not swallowed; the only line expected is "100%".
		var log = new System.IO.StringWriter(); var was = System.Console.Out;
		System.Console.SetOut(log);
		Engine.Step(0.04f);
		System.Console.SetOut(was);
		Assert.Equal("100%", log.ToString().Trim());
		Assert.Equal(3f, sample.transform.localScale.x);
		Assert.Equal(1.5f, bar.transform.localScale.x);
		Assert.Equal(Vector3.zero, holder.transform.eulerAngles);
		// At zero the bar and holder still exist and nothing has been sent.
		Engine.Run(0.12f, 0.04f);
		Assert.Equal(0f, bar.transform.localScale.x);
		Assert.True(holder);
		Assert.Equal("", Got(target) + Got(racket));
		// One step later BarEndKan reaches both the target and the racket, and holder and bar are
		// gone.
		Engine.Step(0.04f);
		Assert.Equal("BarEnd BarEnd ", Got(target) + Got(racket));
		Assert.False(holder || bar);
	}

	[Fact]
	public void line_follows_its_target_every_0_04_s_and_a_hit_target_bursts_then_jumps()
	{
		var aim = Obj("Aim");
		aim.transform.position = new Vector3(1, 2, 3);
		var line = Obj("Line", typeof(LineRenderer), typeof(HomingLine)).GetComponent<HomingLine>();
		line.HomingObj = aim; line.lineRenderer = line.GetComponent<LineRenderer>();
		var fx = Obj("Fx", typeof(ParticleSystem)).GetComponent<ParticleSystem>();
		var target = Obj("Target", typeof(Collider), typeof(DemoSceneTarget));
		target.GetComponent<DemoSceneTarget>().hitEffect = fx;
		target.transform.position = new Vector3(20, 20, 5);
		// The line's end already points at the aim at 0.015 s. Moving the aim shows only past the
		// next 0.04 s mark: still old at 0.030 s, new at 0.045 s.
		Engine.Step(0.015f);
		Assert.Equal(new Vector3(1, 2, 3), line.lineRenderer.positions[1]);
		aim.transform.position = new Vector3(4, 5, 6);
		Engine.Step(0.015f);
		Assert.Equal(new Vector3(1, 2, 3), line.lineRenderer.positions[1]);
		Engine.Step(0.015f);
		Assert.Equal(new Vector3(4, 5, 6), line.lineRenderer.positions[1]);
		// A trigger hit places the effect at the target, emits 30 particles and gives them a
		// colour other than white. The target stays at x 20 until the next step moves it.
		target.SendMessage("OnTriggerEnter", Obj("Shot", typeof(Collider)).collider);
		Assert.Equal(new Vector3(20, 20, 5), fx.transform.position);
		Assert.Equal(30, fx.emitted);
		Assert.NotEqual(Color.white, fx.startColor);
		Assert.Equal(20f, target.transform.position.x);
		Engine.Step();
		Vector3 p = target.transform.position;
		// The new place is expected in x -5..8 and y -4..4, with z set to 0.
		Assert.InRange(p.x, -5, 8); Assert.InRange(p.y, -4, 4); Assert.Equal(0f, p.z);
	}
}
