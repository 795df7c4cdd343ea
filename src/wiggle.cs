/*
 * Shakes the object by a random x and y offset from its rest position every _timeupdate seconds.
 * After _timelimit it restores the rest position and disables itself; wigglee captures a new rest
 * position and restarts.
 */
using UnityEngine;

public class wiggle : MonoBehaviour {
	public float _timeupdate=0.07f;
	public float _timelimit =0.5f;
	public float x_from= -0.1f;
	public float x_to = 0.1f;
	public float y_from = -0.1f;
	public float y_to = 0.1f;

	private Vector3 vec;
	private float time_update;//ループしたかどうかの確認用
	private float timelimit;//何秒ぐらいガタガタするか
	// Use this for initialization
	void Start () {
		vec=transform.position;
		// Starting time_update at _timeupdate makes the first shake happen on the first frame.
		time_update=_timeupdate;
		timelimit =_timelimit;
	}
	
	// Update is called once per frame
	void Update () {
		time_update +=Time.deltaTime;
		timelimit-= Time.deltaTime;
		//あまり更新しないのでUPdateで判定しています。
		//0.07秒間日にち画像をガタガタさせます。
		if(time_update >= _timeupdate){
			time_update-=_timeupdate;
			//移動する前に基本位置に戻しています。
			transform.position=vec;
			//ガタガタしています
			transform.position=transform.position+ new Vector3(Random.Range(x_from,x_to),Random.Range(y_from,y_to),0);
		}
		
		//仕上げに基本位置に戻しています。
		if(timelimit<=0){
			transform.position=vec;
			enabled=false;
		}
	}
	
	//複数「避難指定」押したときに対応するメソッド
	void wigglee(){
		enabled=true;
		vec=transform.position;
		time_update=_timeupdate;
		timelimit =_timelimit;
	}
}
