/*
 * Holds game-wide state in static fields so other scripts can reach it without a reference. Main
 * copies the inspector-assigned player, camera and colour objects into their static counterparts.
 * Start keeps the screen awake and resets the score and the flags: both stop flags become true and
 * the game-over flag false. It then sets the language flag.
 */
using UnityEngine;

[System.Serializable] public
class St : MonoBehaviour {
	
	[System.NonSerialized]
	public static GameObject Stobj;
	
	//ジャンプボタンを押し始め
	[System.NonSerialized]
	public static bool jumpbutton = false;
	
	[System.NonSerialized]
	public static bool sora_jump = false;
	
	[System.NonSerialized]
	public static bool muteki_boo = false;
	
	[System.NonSerialized]
	public static bool EnemyStopBoo = false;

	[System.NonSerialized]
	public static bool PlayerStopBoo = false;
	
	[System.NonSerialized]
	public static bool GameOverMenuBoo = false;
	
	[System.NonSerialized]
	public static bool MoveStopBoo = false;
	
	[System.NonSerialized]
	public static bool Languag;
	
	[System.NonSerialized]
	public static string Ltext;
	
	public GameObject player;
	
	[System.NonSerialized]
	public static GameObject _player;
	
	public GameObject kamera;
	
	[System.NonSerialized]
	public static GameObject _kamera;
	
	public GameObject ColorAni;
	
	[System.NonSerialized]
	public static GameObject _ColorAni;

	[System.NonSerialized]
	public static float St_ScoreInt;
	
	public virtual void  Start (){
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		
		St_ScoreInt = 0;
		
		GameOverMenuBoo = false;
		
		PlayerStopBoo = true;
		
		EnemyStopBoo = true;
		
		MoveStopBoo = false;
		
	
		Ltext = null;
		
		
		// Languag is true only when the system language is Japanese; any other language gives
		// false.
		if(Application.systemLanguage.ToString() == "Japanese")
			Languag = true;
		else
			Languag = false;
	}
	
	/// <summary>
	/// Main is the script's load-time code: the engine calls it when the object loads, before Start.
	/// </summary>
	public virtual void  Main (){
		Stobj = this.transform.gameObject;
		
		_player = player;
		
		_kamera = kamera;
		
		_ColorAni = ColorAni;
	}
}
