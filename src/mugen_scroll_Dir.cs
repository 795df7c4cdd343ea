/*
 * Every 0.02 s it moves along x toward goal_pozi by sokudo times the x part of the direction.
 * Within 1.5 units of the goal, it first jumps back to start_pozi's x.
 */
using UnityEngine;

public class mugen_scroll_Dir : MonoBehaviour {
	public GameObject start_pozi;
	public GameObject goal_pozi;
	public float sokudo=0.05f;//どの速さで動くか(マイナス値には意味無し)
	private Vector3 posi;
	private float time_update=0.02f;//ループしたかどうかの確認用
	
	// Update is called once per frame
	void Update () {
		time_update +=Time.deltaTime;
		if(time_update >= 0.02f){
			time_update-=0.02f;
			// The direction is normalized in 3D but only x moves, so a y or z offset to the goal
			// shortens each step.
			posi =(goal_pozi.transform.position - transform.position).normalized;
			
			//ゴールについたらスタートに戻る
			if(Vector3.Distance(goal_pozi.transform.position,transform.position) < 1.5f){
				transform.position=new Vector3(start_pozi.transform.position.x,transform.position.y,transform.position.z);
			}
			
			//スタートからゴールまでを動く
			transform.position=new Vector3(transform.position.x + (posi.x*sokudo),transform.position.y,transform.position.z);
		}
	}
}
