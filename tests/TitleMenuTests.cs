/*
 * Exercises the title and menu scene scripts inside a simulated engine, asserting the active
 * state, sprite names, PlayerPrefs values and messages that result. Each test builds GameObjects
 * with Obj or Child and wires their public fields first. It then advances time with Engine.Step or
 * Engine.Run, because the scripts read those fields only when they run. PlayerPrefs, Language,
 * Application, Debug and AdMobManager.instance are static and outlive Engine.NewScene, so the
 * order of writes and steps inside a test matters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Records which messages reached an object: SendMessage finds these handlers by name, and each one
/// appends its own name to got, so got holds the names in arrival order.
/// </summary>
public class TitleMenuProbe : MonoBehaviour
{
	/// <summary>
	/// Never cleared, so it keeps every message from the whole test.
	/// </summary>
	public List<string> got = new List<string>();
	void loading() { got.Add("loading"); }
	void TutoClick() { got.Add("TutoClick"); }
	void EnterBgmKan() { got.Add("EnterBgmKan"); }
	void Congratulation() { got.Add("Congratulation"); }
	void special() { got.Add("special"); }
}

public class TitleMenuTests : Scene
{
	/// <summary>
	/// The object is created at the root and then reparented, so paths like "revue/No" resolve and
	/// deactivating the parent also hides it.
	/// </summary>
	static GameObject Child(GameObject parent, string name, params Type[] components)
	{
		var go = Obj(name, components);
		go.transform.parent = parent.transform;
		return go;
	}

	/// <summary>
	/// Only meaningful for objects created with a TitleMenuProbe component.
	/// </summary>
	static List<string> Got(GameObject go) { return go.GetComponent<TitleMenuProbe>().got; }

	// The host's click: the button's collider gates it.
	static void Click(GameObject button) { if (button.collider == null || button.collider.enabled) button.SendMessage("OnClick"); }

	/// <summary>
	/// Runs once per language and launches twice against the same PlayerPrefs, so the second launch
	/// sees what the first one saved.
	/// </summary>
	[Theory]
	[InlineData("ja_JP.UTF-8", "LogoImg_jp", "TutorialImg")]
	[InlineData("en_US.UTF-8", "LogoImg_eu", "TutorialImg_eu")]
	public void Title_shows_the_recommendation_on_first_launch_only_and_sprites_by_language(string lang, string logo, string tutorial)
	{
		Language(lang);
		// Engine.NewScene clears the objects but not PlayerPrefs; that is what makes the second
		// pass a later launch.
		for (int launch = 1; launch <= 2; launch++)
		{
			Engine.NewScene();
			var title = Obj("TitleImg", typeof(TitleImg)).GetComponent<TitleImg>();
			title.osusume = Obj("osusume");
			title.Tutrial = Obj("Tutrial", typeof(UISprite), typeof(TutorialImg));
			title.StartButton = Obj("StartButton");
			// MySprite must be set before the step, since the sprite is picked during that step.
			title.Tutrial.GetComponent<TutorialImg>().MySprite = title.Tutrial.GetComponent<UISprite>();
			var logoSprite = Obj("Logo", typeof(UISprite), typeof(TitleLogo)).GetComponent<UISprite>();
			logoSprite.GetComponent<TitleLogo>().MySprite = logoSprite;
			Engine.Step();
			if (launch == 1)
			{
				Assert.True(title.osusume.activeInHierarchy);
				Assert.False(title.Tutrial.activeInHierarchy || title.StartButton.activeInHierarchy);
				title.SendMessage("OnClick");
				Engine.Step();
				// The default of 1 makes the assert fail if the key was never written.
				Assert.Equal(0, PlayerPrefs.GetInt("TitlePrefs", 1));
			}
			// Both launches must end in the same state: on the first it follows the click, on the
			// second it comes straight from the step.
			Assert.False(title.osusume.activeInHierarchy || title.gameObject.activeInHierarchy);
			Assert.True(title.Tutrial.activeInHierarchy && title.StartButton.activeInHierarchy);
			Assert.Equal(tutorial, title.Tutrial.GetComponent<UISprite>().spriteName);
			Assert.Equal(logo, logoSprite.spriteName);
		}
	}

	[Fact]
	public void skip_loads_with_a_bar_from_10pc_switching_at_0_9_and_a_debug_build_loads_at_once()
	{
		var bar = Obj("bar");
		// An x scale of 2 is the full bar, so 10 percent progress is 0.2.
		bar.transform.localScale = new Vector3(2, 1, 1);
		var load = Obj("loading", typeof(loading_auto)).GetComponent<loading_auto>();
		// Disabled, so nothing loads until the skip click turns it on.
		load.scene_name = "game"; load.plogress_obj = bar; load.enabled = false;
		var skip = Obj("skip", typeof(TitleSkip));
		skip.GetComponent<TitleSkip>().loading_auto = load;
		var movie = Obj("TitleMovie", typeof(TitleMenuProbe));
		var ani = Obj("TitleAni", typeof(TitleAni));
		ani.GetComponent<TitleAni>().TitleMovie = movie;
		Engine.Run(0.5f);
		// scri must forward a single "loading" to TitleMovie and leave the bar at its full 2.
		ani.SendMessage("scri");
		Assert.Equal(new[] { "loading" }, Got(movie));
		Assert.Equal(2f, bar.transform.localScale.x);
		Click(skip);
		Engine.Step();
		// Compared to 4 decimal places, because the scale comes from float arithmetic.
		Assert.Equal(0.2f, bar.transform.localScale.x, 4);
		Engine.Step();
		Assert.Equal(0.4f, bar.transform.localScale.x, 4);
		// At 0.2 per step, seven more frames reach 1.8, which is 0.9 of 2, and still no level is
		// loaded; the next step loads "game" and refills the bar to 2.
		Engine.Run(7 / 60f);
		Assert.Equal("", Application.loadedLevelName);
		Engine.Step();
		Assert.Equal(2f, bar.transform.localScale.x, 4);
		Assert.Equal("game", Application.loadedLevelName);
		Assert.Empty(Engine.errors);

		Engine.NewScene();
		// Debug.isDebugBuild is static and is reset right after the step so later code sees a
		// normal build; in debug the level must load on the first step with no bar and no skip.
		Debug.isDebugBuild = true;
		Obj("loading", typeof(loading_auto)).GetComponent<loading_auto>().scene_name = "game";
		Engine.Step();
		Debug.isDebugBuild = false;
		Assert.Equal("game", Application.loadedLevelName);
	}

	[Fact]
	public void tutorial_shows_the_ad_and_its_tap_shows_start_starts_bgm_and_destroys_it()
	{
		// A fresh instance so shown starts false and nothing carries over from other tests.
		AdMobManager.instance = new AdMobManager();
		var tuto = Obj("Tutorial", typeof(_Tst)).GetComponent<_Tst>();
		tuto.destroyObj = tuto.gameObject; tuto.GameStartObj = Obj("GameStart"); tuto.BgmObj = Obj("BGM", typeof(TitleMenuProbe));
		var button = Obj("TutoButton", typeof(TutoButton));
		var flag = button.GetComponent<TutoButton>().TutoFlag = Obj("TutoFlag", typeof(TitleMenuProbe));
		Engine.Step();
		Assert.True(AdMobManager.instance.shown);
		Assert.False(tuto.GameStartObj.activeInHierarchy);
		// The tutorial tap comes first, then the button tap; after one step the start object
		// shows, the BGM gets EnterBgmKan and the tutorial is gone.
		Click(tuto.gameObject);
		Click(button);
		Engine.Step();
		Assert.True(tuto.GameStartObj.activeInHierarchy);
		Assert.Equal(new[] { "EnterBgmKan" }, Got(tuto.BgmObj));
		// Uses the GameObject bool conversion, which is false once the object is destroyed.
		Assert.False(tuto.gameObject);
		Assert.Equal(new[] { "TutoClick" }, Got(flag));
	}

	[Fact]
	public void menu_shows_levels_and_gold_every_0_3s_and_dims_the_selected_character()
	{
		var menu = Obj("Menu", typeof(MenuNguiUpdate)).GetComponent<MenuNguiUpdate>();
		var labels = Enumerable.Range(0, 5).Select(i => Obj("Label" + i, typeof(UILabel)).GetComponent<UILabel>()).ToArray();
		// Each item hangs under a button that has a collider, because the selected character's
		// button is disabled through its parent.
		var items = Enumerable.Range(0, 4).Select(i => Child(Obj("Button" + i, typeof(Collider)), "Item" + i, typeof(UIWidget)).GetComponent<UIWidget>()).ToArray();
		menu.LabelObj0 = labels[0]; menu.LabelObj1 = labels[1]; menu.LabelObj2 = labels[2]; menu.LabelObj3 = labels[3]; menu.TotalGold = labels[4];
		menu.CharacterItem0 = items[0]; menu.CharacterItem1 = items[1]; menu.CharacterItem2 = items[2]; menu.CharacterItem3 = items[3];
		PlayerPrefs.SetInt("LevelUp2", 4); PlayerPrefs.SetInt("TotalGold", 150);
		// Ends on 0 again to check that the previously selected item gets its alpha and collider
		// back.
		foreach (int c in new[] { 0, 1, 2, 3, 0 })
		{
			// LevelUp0 rises every pass, so a label that has not been refreshed is detectable.
			PlayerPrefs.SetInt("CharacterNo", c); PlayerPrefs.SetInt("LevelUp0", PlayerPrefs.GetInt("LevelUp0") + 1);
			// At 0.2 s the labels must still be stale; after another 0.1 s they must all show the
			// new values.
			Engine.Step(0.2f);
			Assert.NotEqual("Lv." + PlayerPrefs.GetInt("LevelUp0"), labels[0].text);
			Engine.Step(0.1f);
			Assert.Equal(new[] { "Lv." + PlayerPrefs.GetInt("LevelUp0"), "Lv.0", "Lv.4", "Lv.0", "150" }, labels.Select(l => l.text));
			// Only the selected character is dimmed to alpha 0.3, and only its button stops taking
			// clicks.
			Assert.Equal(Enumerable.Range(0, 4).Select(i => i == c ? 0.3f : 1), items.Select(w => w.color.a));
			Assert.Equal(Enumerable.Range(0, 4).Select(i => i != c), items.Select(w => w.transform.parent.gameObject.collider.enabled));
		}
	}

	[Fact]
	public void buy_dialog_Yes_buys_a_level_only_after_GoldFound_and_No_closes_it()
	{
		PlayerPrefs.SetInt("TotalGold", 500); PlayerPrefs.SetInt("CharacterNo", 2);
		var menu = Obj("Menu", typeof(menu_ngui)).GetComponent<menu_ngui>();
		// With 500 gold and price 300, a purchase leaves 200 and raises LevelUp2 from unset to 1,
		// because CharacterNo is 2.
		menu.Price = 300;
		var dialog = menu.BuyDialog = Obj("BuyDialog");
		var yes = Child(dialog, "Yes", typeof(Collider), typeof(Yes));
		var back = yes.GetComponent<Yes>().YesBackGround = Obj("YesBack", typeof(UIWidget)).GetComponent<UIWidget>();
		var no = Child(dialog, "No", typeof(Collider), typeof(No));
		Engine.Step();
		// Before GoldFound arrives, Yes is dimmed to 0.25 and a click neither spends gold nor
		// closes the dialog.
		yes.SendMessage("NoGoldFound");
		Click(yes);
		Assert.Equal(0.25f, back.color.a);
		Assert.Equal(500, PlayerPrefs.GetInt("TotalGold"));
		Assert.True(dialog.activeInHierarchy);
		yes.SendMessage("GoldFound");
		Click(yes);
		Assert.Equal(1f, back.color.a);
		Assert.Equal(200, PlayerPrefs.GetInt("TotalGold"));
		Assert.Equal(1, PlayerPrefs.GetInt("LevelUp2"));
		Assert.False(dialog.activeInHierarchy);
		// Reopened so that No can be checked separately: it only closes the dialog and keeps the
		// gold.
		dialog.SetActiveRecursively(true);
		Click(no);
		Assert.False(dialog.activeInHierarchy);
		Assert.Equal(200, PlayerPrefs.GetInt("TotalGold"));
	}

	[Theory]
	[InlineData("ja_JP.UTF-8", "StageNo_ja")]
	[InlineData("en_US.UTF-8", "StageNo")]
	public void stage_scroll_opens_with_stages_up_to_CompNo_plus_1_closes_and_names_are_appended(string lang, string sprite)
	{
		Language(lang);
		// With CompNo 2, stages 1 to 3 stay and stage 4 is destroyed, so it converts to false.
		PlayerPrefs.SetInt("CompNo", 2);
		var menu = Obj("Menu", typeof(menu_ngui)).GetComponent<menu_ngui>();
		var scroll = menu.StageScroll = Obj("StageScroll");
		var stages = Enumerable.Range(1, 4).Select(i => Child(scroll, i.ToString(), typeof(UISprite), typeof(stage_del))).ToArray();
		foreach (var s in stages) s.GetComponent<stage_del>().splite = s.GetComponent<UISprite>();
		var open = Obj("stage_select", typeof(stage_select));
		var close = Obj("close", typeof(scroll_nguiOff));
		var game = Obj("GameName", typeof(UILabel), typeof(StageName_replace));
		var menuName = Obj("MenuName", typeof(UILabel), typeof(StageNameReplaceMenu));
		game.GetComponent<StageName_replace>().TargetLabel = game.GetComponent<UILabel>();
		menuName.GetComponent<StageNameReplaceMenu>().TargetLabel = menuName.GetComponent<UILabel>();
		game.GetComponent<UILabel>().text = menuName.GetComponent<UILabel>().text = "Stage ";
		// Starts hidden, so the open click must activate it.
		scroll.SetActiveRecursively(false);
		Engine.Step();
		Click(open);
		Engine.Step();
		Assert.True(scroll.activeInHierarchy);
		Assert.Equal(new[] { true, true, true, false }, stages.Select(s => (bool)s));
		Assert.Equal(sprite, stages[2].GetComponent<UISprite>().spriteName);
		Click(close);
		Assert.False(scroll.activeInHierarchy);
		// Each Stage_replace appends a name to the label and never replaces the text, so the
		// expected strings are "Stage " followed by every appended name in order.
		foreach (int no in new[] { 1, 25, 26, 30 }) game.SendMessage("Stage_replace", no);
		foreach (int no in new[] { 1, 25 }) menuName.SendMessage("Stage_replace", no);
		Assert.Equal("Stage 1-15-BOSSSP-1SP-5", game.GetComponent<UILabel>().text);
		Assert.Equal("Stage 1-15-BOSS", menuName.GetComponent<UILabel>().text);
	}

	[Fact]
	public void boss_buttons_send_Congratulation_and_special_to_BossFlag()
	{
		var flag = Obj("BossFlag", typeof(TitleMenuProbe));
		var cong = Obj("CongNext", typeof(CongNext));
		var special = Obj("special", typeof(specialButton));
		cong.GetComponent<CongNext>().BossFlag = special.GetComponent<specialButton>().BossFlag = flag;
		Engine.Step();
		Click(cong);
		Click(special);
		Assert.Equal(new[] { "Congratulation", "special" }, Got(flag));
	}

	/// <summary>
	/// Simulates one app start: a fresh scene with the prompt, its two sprites and the Yes, No and
	/// Boo children, all pointing back at the prompt. A single step runs the launch logic, and
	/// because PlayerPrefs persist, each call counts as one more launch.
	/// </summary>
	static GameObject Launch()
	{
		Engine.NewScene();
		var prompt = Obj("revue", typeof(revue));
		prompt.GetComponent<revue>().revie = Child(prompt, "revie", typeof(UISprite)).GetComponent<UISprite>();
		var yes = Child(prompt, "Yes", typeof(UISprite), typeof(revueYes));
		prompt.GetComponent<revue>().revieYes = yes.GetComponent<UISprite>();
		yes.GetComponent<revueYes>().obj = Child(prompt, "No", typeof(revueNo)).GetComponent<revueNo>().obj = Child(prompt, "Boo", typeof(revueBoo)).GetComponent<revueBoo>().obj = prompt;
		Engine.Step();
		return prompt;
	}

	[Theory]
	[InlineData("ja_JP.UTF-8", 1, "review", "reviewYesA", "https://play.google.com/")]
	[InlineData("en_US.UTF-8", 2, "review_eu", "reviewYes_eu", "itms-apps://itunes.apple.com/")]
	public void review_prompt_from_third_launch_until_reviewed_No_restarts_Yes_opens_store_Boo_records(string lang, int device, string sprite, string yesSprite, string store)
	{
		Language(lang);
		PlayerPrefs.SetInt("device", device);
		// The first two launches must keep the prompt hidden; the third shows it.
		Assert.False(Launch().activeInHierarchy || Launch().activeInHierarchy);
		var prompt = Launch();
		Assert.True(prompt.activeInHierarchy);
		Assert.Equal(sprite, prompt.GetComponent<revue>().revie.spriteName);
		Assert.Equal(yesSprite, prompt.GetComponent<revue>().revieYes.spriteName);
		Click(GameObject.Find("revue/No"));
		// No hides it and restarts the count, so it shows again only on the third launch after
		// that.
		Assert.False(prompt.activeInHierarchy || Launch().activeInHierarchy || Launch().activeInHierarchy);
		Assert.True(Launch().activeInHierarchy);
		Click(GameObject.Find("revue/Yes"));
		// Exactly one URL is opened, and the device preference picks which store prefix it starts
		// with.
		Assert.StartsWith(store, Application.openedURLs.Single());
		Assert.False(GameObject.Find("revue") || Launch().activeInHierarchy);
		// After Yes no later launch shows the prompt; clearing RevieCount makes the next launch
		// show it again, so Boo can be tested.
		PlayerPrefs.SetInt("RevieCount", 0);
		Assert.True(Launch().activeInHierarchy);
		Click(GameObject.Find("revue/Boo"));
		Assert.False(GameObject.Find("revue") || Launch().activeInHierarchy);
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void Sample_buttons_hide_show_and_refresh_the_ad()
	{
		AdMobManager.instance = new AdMobManager { shown = true };
		Obj("Sample", typeof(Sample));
		Engine.Step();
		// GUI.click is used on the next step; at y 50, 150 and 250 it hits the hide, show and
		// refresh buttons in turn.
		GUI.click = new Vector2(320, 50);
		Engine.Step();
		Assert.False(AdMobManager.instance.shown);
		GUI.click = new Vector2(320, 150);
		Engine.Step();
		Assert.True(AdMobManager.instance.shown);
		GUI.click = new Vector2(320, 250);
		Engine.Step();
		Assert.Equal(1, AdMobManager.instance.refreshes);
		Assert.True(AdMobManager.instance.shown);
	}
}
