/*
 * Drives the in-game NGUI overlay: score, lives and info labels, the pause panel, and the
 * game-over result screen. Start sets the language-dependent labels, shows the top HUD and removes
 * the start animation after six seconds. Pausing works through the shared Time.timeScale: the
 * pause buttons set it together with the pause panel and an ad banner. OnApplicationPause freezes
 * only while St.GameOverMenuBoo is false and resumes only while the pause panel is inactive.
 * gameover_comp2 shows the ad, saves a higher best score to PlayerPrefs, fills the result labels
 * and swaps the HUD for the result panel, while the menu and repeat buttons ask St.Stobj to load a
 * scene.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class status_ngui_manager : MonoBehaviour {

	public UIAtlas stage_interface;	

	public GameObject 	BigWarningObj;	
	public UILabel	ScoreUILAbel;
	public UILabel	Score;
	public UILabel	TodayScore;
	public UILabel	TotalScore;			
	
	public UILabel	ScoreLabel;
	public UILabel	TodayScoreLabel;
	public UILabel	TotalScoreLabel;	
	
	public GameObject	InfoGui;
	public UILabel InfoLabel;
	public Animation InfoGuiAnime;
	public UILabel	InfoSpeedUp;

	public AudioSource audiosorce;

	public GameObject	FlashAlpha;
	public GameObject	fadein;
	public GameObject	fadeout;

	public GameObject 	poause_now;
    public GameObject 	gameover;
	public GameObject	sns_button;
    public GameObject 	menu_button;

	
	public GameObject	gamecomp;	
	public GameObject 	loading_ani;

    public GameObject block_collider;
	

    public GameObject ani_start;

	public GameObject ani_goal;
	
	public GameObject	start;
	public GameObject	TopLeftGui;
	public GameObject	TopRightGui;
	
	public GameObject _janken;
	
	public UILabel	gameOverLabel;
	public UILabel	lives;
		
	public virtual void Start () {
		if (Application.systemLanguage.ToString() == "Japanese") {
			gameOverLabel.text = "GameOver";
			TotalScoreLabel.text = "最高スコア";
 		}else {
			
			gameOverLabel.text = "GameOver";
			TotalScoreLabel.text = "highest score";
		}

		StartCoroutine(GameStart_on2());
		TopLeftGui.SetActiveRecursively(true);
		TopRightGui.SetActiveRecursively(true);
	}

    public virtual IEnumerator GameStart_on2()
    {
        // WaitForSeconds runs on scaled time, so while Time.timeScale is 0 this wait stops and the
        // start animation stays on screen.
        yield return new WaitForSeconds(6.0f);
        GameObject.Destroy(ani_start);
    }
	public virtual void LivesKan(int i){lives.text=System.Convert.ToString(i);}
	public virtual IEnumerator InfoNguiKan(string str){
    	// The text is set before the short wait, so the panel already shows the new message when
    	// it becomes active.
    	InfoLabel.text = str;
    	yield return new WaitForSeconds(0.1f);	
    	InfoGui.SetActiveRecursively(true);
    	InfoGuiAnime.Play();
    	yield return new WaitForSeconds(1.5f);
    	InfoGui.SetActiveRecursively(false);

    }

    public virtual void ScoreKan(string S){ScoreUILAbel.text = S;}
	
	public virtual void FlashAlphaKan(){this.FlashAlpha.SetActiveRecursively(true);}
			
	
	public virtual void pause_NeoKan()
    {
		   Time.timeScale = 0;
		  try {
			  // Any exception from the ad manager, such as a missing instance, is caught and
			  // ignored, so the pause panel still appears.
			  AdMobManager.instance.show();
		  } catch (System.Exception) {
		  }
 
    poause_now.SetActiveRecursively(true);
}

public virtual void pause_NeoPlayKan()
    {
		   Time.timeScale = 1;
		try {
			AdMobManager.instance.hide();
		} catch (System.Exception) {
		}
 
		poause_now.SetActiveRecursively(false);
}

public virtual void pause_on2(){
if(St.GameOverMenuBoo==false)Time.timeScale = 0;
}
public virtual IEnumerator pause_off2(){
	// A manual pause is kept when the app comes back to the foreground, because time resumes only
	// if the pause panel is not showing.
	if(!poause_now.activeInHierarchy)Time.timeScale =  1;
	yield return new WaitForSeconds(0.1f);


}

    
	public virtual void OnApplicationPause(bool pause)
    {
		
			
        if (pause) 		pause_on2();
		else StartCoroutine( pause_off2() );
    }
	
	public virtual IEnumerator gameover_comp2(){	
	try {
		AdMobManager.instance.show();
	} catch (System.Exception) {
	}
	yield return  new WaitForSeconds(2.0f);	

		// GetInt returns 0 when no best score is stored yet. A score equal to the stored one
		// leaves it unchanged; only a strictly higher score replaces it.
		if(PlayerPrefs.GetInt("BestScore")>=St.St_ScoreInt		)
		{

		}
		else
		{
					PlayerPrefs.SetInt("BestScore", (int)St.St_ScoreInt);
		}

		// Ltext is a suffix added after both numbers, and it is set only when St.Languag is true.
		if(St.Languag){St.Ltext="回";} else {St.Ltext="";};	
		Score.text=St.St_ScoreInt+""+St.Ltext;
		TotalScore.text = PlayerPrefs.GetInt("BestScore" )+""+St.Ltext; 
	
	

	yield return  new WaitForSeconds(0.1f);	

	_janken.SetActiveRecursively(false);
	gamecomp.SetActiveRecursively(true);
	TopLeftGui.SetActiveRecursively(false);
	TopRightGui.SetActiveRecursively(false);
	this.menu_button.SetActiveRecursively(true);
	this.sns_button.SetActiveRecursively(true);
	fadein.SetActiveRecursively(false);	
	
	}
	
	public virtual void menu_button2(){		
	St.Stobj.SendMessage("loading_start","menu",SendMessageOptions.DontRequireReceiver);
			
	
	}

	
	public virtual void repeat_button2(){
	// Passing the current scene's name to loading_start restarts the same level.
	St.Stobj.SendMessage("loading_start",Application.loadedLevelName,SendMessageOptions.DontRequireReceiver);
	}
}
