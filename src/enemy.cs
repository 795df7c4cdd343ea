/*
 * Spawns waves on a timer: Start runs LoopwatchKan, which waits loopint seconds and, while
 * St.EnemyStopBoo is false, shortens loopint by score and calls yieldKan. yieldKan spawns one
 * DeadC copy and one object per BallArr entry, then restarts LoopwatchKan, so the chain ends once
 * the flag is true.
 */
using UnityEngine;
using System.Collections;

public class enemy : MonoBehaviour {

	public float[] StartPosi = new float[3];
	public float[] EndPosi = new float[3];
	public GameObject[] BallArr = new GameObject[3];
	public GameObject PointP;
	public GameObject DeadC;
	private float Zposi;
	private bool StopBoo;
	public float loopint =3;
	private bool StartTrigger;
	// Use this for initialization
	void Start () {
		StartCoroutine (LoopwatchKan ());
	}
	
	public IEnumerator LoopwatchKan(){
		yield return new WaitForSeconds (loopint);
			if (!St.EnemyStopBoo){
		
			// Score tiers run from 1.1 s for scores up to 3 down to 0.62 s for scores up to 18;
			// above 18 no branch matches and loopint keeps its last value.
			if(St.St_ScoreInt<=3){
			loopint =1.1f;
			}else if(St.St_ScoreInt<=6){
			loopint =1;
			}else if(St.St_ScoreInt<=9){
			loopint =0.9f;
			}else if(St.St_ScoreInt<=12){
			loopint =0.8f;
			}else if(St.St_ScoreInt<=15){
			loopint =0.7f;
			}else if(St.St_ScoreInt<=18){
			loopint =0.62f;
			}
			yieldKan ();
			}

		}
	public void yieldKan () {
		GameObject DeadCC1 =(GameObject)Instantiate (DeadC, new Vector3(0,30,this.transform.position.z), Quaternion.identity);//boolはじめは弾じゃなくプレイヤー
		// Rand picks the first prefab and then rotates, so each prefab spawns once per wave: with
		// three prefabs and Rand 1, lanes 0, 1 and 2 get prefabs 1, 2 and 0.
		int Rand = Random.Range (0,BallArr.Length);
		for(int i=0;i<BallArr.Length;i++){
			GameObject temp = (GameObject)Instantiate(BallArr[Rand],new Vector3(0,30,this.transform.position.z),Quaternion.identity);
			temp.SendMessage("BallStart",Random.Range(StartPosi[i],EndPosi[i]),SendMessageOptions.DontRequireReceiver);
			temp.SendMessage("DeadCKan",DeadC,SendMessageOptions.DontRequireReceiver);
			temp.SendMessage("DeadCKan",DeadCC1,SendMessageOptions.DontRequireReceiver);//bool
			if(i==0){//P詰め用
				DeadCC1.transform.parent =temp.transform;
			}
			Rand++;
			if(Rand>=BallArr.Length){
				Rand =0;//配列の数
			}
		}
		//いつものやつ
		StartCoroutine (LoopwatchKan());
	}

	//当たり判定
	void OnTriggerEnter(Collider other){
		if (other.gameObject.tag=="Top"){
			if(!St.EnemyStopBoo){
			}
		}
	}
	
	void OnAttackKan (){
	}

	void OnDeadKan () {
				this.enabled =false;
	}
	void OnDeadKan2 (){
		Destroy (this.gameObject);
	}
}
