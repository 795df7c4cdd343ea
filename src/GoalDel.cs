/*
 * Remembers Goal's position and destroys Goal. Every 0.02 s step it then moves this object sokudo
 * units toward that point, and deactivates it within 0.5 units.
 */
using UnityEngine;

[System.Serializable]
public class GoalDel : MonoBehaviour {
	public GameObject Goal;
	public float sokudo = .1f;
	private Vector3 GoalPosi;
	private Vector3 dir;
	
	public void Start(){
		GoalPosi = Goal.transform.position ;
		Destroy(Goal);
	}
	
	float time_update=0.02f;
	public void Update(){
		
		time_update+=Time.deltaTime;
		if(time_update<0.02f){
			return;
		}
		time_update-=0.02f;
		{//20ms周期で実行したい処理
		dir = (GoalPosi-transform.position).normalized;
		transform.position = transform.position + dir*sokudo;
		if(Vector3.Distance(GoalPosi,transform.position)<0.5f)
			gameObject.SetActiveRecursively(false);
		}
	}
}
