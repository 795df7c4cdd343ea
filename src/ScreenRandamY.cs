/*
 * Every YieldSec seconds, spawns a random prefab at a fixed y above or below the view and a random
 * x inside the screen band. It restarts its own coroutine.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class ScreenRandamY : MonoBehaviour
{
	public GameObject[] RandamObj
		= new GameObject[3];
	
	public bool Up_True;
	public float ScreenStart = 0.1f, ScreenEnd = 0.9f;
	public float YieldSec = 1.0f;
	
	private Vector3 VecStart, VecEnd;
	
	float StartPosi;
	private float rand;
	
	public void Start() {
		// The screen corners become world points once, here.
		VecStart = Camera.main.ScreenToWorldPoint(new Vector3(Screen.width * ScreenStart, Screen.height * ScreenStart, 0));
		VecEnd = Camera.main.ScreenToWorldPoint(new Vector3(Screen.width * ScreenEnd, Screen.height * ScreenEnd, 0));
		
		// Spawn y doubles the band's top edge: an edge of 3 gives -6 when Up_True is false, and 6
		// when true.
		if(Up_True == false) {
			StartPosi = VecEnd.y * -2;
		}else{
			StartPosi = VecEnd.y * 2;
		}
		
		
		StartCoroutine (TimeCount ());
	}
	
	public IEnumerator TimeCount (){
		yield return new WaitForSeconds (YieldSec);
		
		rand =Random.Range(VecStart.x,VecEnd.x);
		Instantiate(RandamObj[Random.Range(0,RandamObj.Length)],new Vector3(rand,StartPosi,transform.position.z),Quaternion.identity);
		TimeScript ();
	}
	
	public void TimeScript(){
		StartCoroutine (TimeCount ());
	}
}
