using UnityEngine;
using Xunit;

public class RoundTests : Scene
{
	[Theory]
	[InlineData("ja_JP.UTF-8", true)]
	[InlineData("ko_KR.UTF-8", false)]
	public void J1_St_binds_the_scene_at_load_and_resets_the_round_at_Start(string lang, bool japanese)
	{
		Language(lang);
		St.St_ScoreInt = 7; St.GameOverMenuBoo = St.MoveStopBoo = true; St.PlayerStopBoo = St.EnemyStopBoo = false; St.Ltext = "old";
		GameObject stobj = Obj("Stobj"), racket = Obj("player"), camera = Obj("camera"), colour = Obj("ColorAni");
		var st = stobj.AddComponent<St>();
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
		Assert.Equal(japanese, St.Languag);
	}

	[Theory]
	[InlineData("en_US.UTF-8", "0")]
	[InlineData("ja_JP.UTF-8", "0回")]
	public void J2_round_start_shows_score_and_button_and_wakes_the_player(string lang, string score)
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
		Engine.Step(0.01f);
		Engine.Step(0.05f);
		Assert.Empty(stobj.GetComponent<Receiver>().got);
		Engine.Step(0.06f);
		Assert.Equal(new[] { "ScoreKan " + score }, stobj.GetComponent<Receiver>().got);
		Assert.True(time.EnterButton.activeInHierarchy);
		Assert.True(time.PlayerScript.enabled);
		Assert.False(time.PlayDestroy);
	}
}
