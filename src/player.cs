/*
 * Drives the player from touch input and ends the game on a failure. The first touch drags the
 * player sideways between two stoppers. A random index picks the racket colour, and PAttackKan
 * must receive the matching BallArr string. A match adds score and redraws the index. A wrong
 * string or a Dead-tagged trigger sets the St stop flags and messages St.Stobj.
 */
using UnityEngine;
using System.Collections;

public class player : MonoBehaviour {

	private GameObject clone;
	public GameObject P_Start;
	public GameObject P_Idol;
	public GameObject P_Run;
	public GameObject P_Attack;
	public GameObject P_Jump;
	public GameObject P_Dead;
	public GameObject AddForceObj;
	public GameObject P_JumpEff;
	public GameObject P_DeadEff;
	public GameObject TapNgui;
	private bool ButtonTrue =false;
	private bool PlayerMuteki =false;
	public GameObject tex;
	public Animation Anime;

	public string[] BallArr =new string [3];
	public Color[] BallColor =new Color[3];
	public GameObject rakket;
	private int Rand =0;
	public float StopperLeft;
	public float StopperRight;
	private bool TouchFalse =true;
	private bool TouchTrue =false;
	private Vector3 PTouchVec;
	private Vector3 TouchStart;
	private float time_update =0.02f;
	private bool PAttackBoo =false;
	/// <summary>
	/// Clears both stop flags so the spawn and input loops run again, then picks a random colour
	/// index at 0.1 s and again at 2 s; that index is what PAttackKan checks.
	/// </summary>
	IEnumerator Start(){	// Use this for initialization
		St.PlayerStopBoo =false;
		St.EnemyStopBoo =false;
		clone =P_Idol;

		yield return new WaitForSeconds (0.1f);
		Rand = Random.Range (0,BallArr.Length);
		rakket.renderer.material.color = BallColor [Rand];
		yield return new WaitForSeconds (1.9f);
		Rand = Random.Range (0,BallArr.Length);
		rakket.renderer.material.color = BallColor [Rand];
	}
	
	void Update () {
		if (!St.PlayerStopBoo) {
		int i=0;
		foreach	(Touch t in Input.touches){
			i++;
			if(i==1){
			if(!TouchTrue){
				PTouchVec.x =this.transform.position.x;
				TouchStart =Camera.main.ScreenToWorldPoint (new Vector3(t.position.x,0,Camera.main.transform.position.z*-1));
				TouchFalse =false;
				TouchTrue =true;
			}
			Vector3 touchNow =Camera.main.ScreenToWorldPoint (new Vector3(t.position.x,0,Camera.main.transform.position.z*-1));
			// The first touch drags with double gain from where the player stood when it began: a
			// start x of 1 and a finger move of 0.5 world units to the right give x 2, then the
			// result is clamped to the stoppers.
			this.transform.position =new Vector3(PTouchVec.x+((touchNow.x-TouchStart.x)*2),this.transform.position.y,this.transform.position.z);
			if (StopperLeft >= this.transform.position.x ) {
				this.transform.position =new Vector3(StopperLeft,this.transform.position.y,this.transform.position.z);
			}
			if(StopperRight <= this.transform.position.x ) {
				this.transform.position =new Vector3(StopperRight,this.transform.position.y,this.transform.position.z);
			}
			}
		}
		// With no touches TouchTrue clears, so the next touch re-anchors PTouchVec and TouchStart.
		if(i>=1){
			TouchTrue =true;
		}else{
			TouchTrue =false;
			if(!TouchFalse){
				TouchFalse =true;
			}
		}
		i=0;
		}
	}

	public void P_GameOverKan () {
		// The guard means only the first call acts; it hides the current model and shows P_Dead.
		if (!St.PlayerStopBoo) {
			St.PlayerStopBoo =true;
			St.EnemyStopBoo = true;
		this.collider.enabled =false;
		clone.SetActiveRecursively(false);
		clone =P_Dead;
		clone.SetActiveRecursively(true);
		St.Stobj.SendMessage ("GameEndKan",SendMessageOptions.DontRequireReceiver);//ゲームストップ
		}
	}
	void OnTriggerEnter(Collider other){
		// A Dead hit ends the game with the same flags and messages as a wrong attack, without
		// swapping to P_Dead.
		if(other.gameObject.tag=="Dead"){
			if(!PlayerMuteki && !St.PlayerStopBoo){//ぶっちぎって死なされる場合の判定投げ
			this.collider.enabled =false;
			St.Stobj.SendMessage("BgmStopKan",SendMessageOptions.DontRequireReceiver);//ゲームストップ
			St.Stobj.SendMessage("Pdead_bgm",SendMessageOptions.DontRequireReceiver);//ゲームストップ
			St.Stobj.SendMessage("GameEndKan",SendMessageOptions.DontRequireReceiver);//ゲームストップ
			St.MoveStopBoo = true;
			St.PlayerStopBoo = true;
			St.EnemyStopBoo = true;
			}
		}else if(other.gameObject.tag=="Enemy"){
			if(!PlayerMuteki&& !St.PlayerStopBoo){
			other.gameObject.SendMessage("OnDeadKan2",SendMessageOptions.DontRequireReceiver);
			}
		}
		if(other.gameObject.tag=="Score"){
		}
	}
	void OnCollisionEnter (Collision collision){
		if (collision.gameObject.tag=="suck"){
			}
	}


	void OnTriggerExit(Collider other){

	}
	public void PEnterButtonKan(){
		if(!ButtonTrue){
			ButtonTrue =true;
			}
		}
	public void PDownButtonKan (){
	}
	public void PPressButtonKan (){
	}
	public void PAttackKan (string str){
		// A match plays the animation, draws a new index (it may repeat) and raises the score,
		// which also shortens the spawn interval in enemy; any other string ends the game.
		if(BallArr[Rand]==str){
		Anime.animation.Play ();
		Rand = Random.Range (0,BallArr.Length);
		rakket.renderer.material.color = BallColor [Rand];
		St.St_ScoreInt +=1;
		St.Stobj.SendMessage("paperKan2",SendMessageOptions.DontRequireReceiver);
			tex.SendMessage("TextChangeKan",St.St_ScoreInt+""
			,SendMessageOptions.DontRequireReceiver);
		}else{
			this.collider.enabled =false;
			St.Stobj.SendMessage("BgmStopKan",SendMessageOptions.DontRequireReceiver);//ゲームストップ
			St.Stobj.SendMessage("Pdead_bgm",SendMessageOptions.DontRequireReceiver);//ゲームストップ
			St.Stobj.SendMessage("GameEndKan",SendMessageOptions.DontRequireReceiver);//ゲームストップ
			St.MoveStopBoo = true;
			St.PlayerStopBoo = true;
			St.EnemyStopBoo = true;
		}
	}
}
