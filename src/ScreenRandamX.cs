/*
 * Every YieldSec seconds, spawns a random prefab at a fixed x beside the view and a random y
 * inside the screen band from ScreenStart to ScreenEnd. It restarts its own coroutine.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class ScreenRandamX : MonoBehaviour
{
	public GameObject[] RandamObj
		= new GameObject[3];
	
	public bool Left_True;
	public float ScreenStart = 0.1f, ScreenEnd = 0.9f;
	public float YieldSec = 1.0f;
	
	private Vector3 VecStart, VecEnd;
	
	float StartPosi;
	private float rand;
	
	public void Start (){
		// The band is computed once, so later camera moves or resizes don't change it.
		VecStart = Camera.main.ScreenToWorldPoint(new Vector3(Screen.width * ScreenStart, Screen.height * ScreenStart, 0));
		VecEnd = Camera.main.ScreenToWorldPoint(new Vector3(Screen.width * ScreenEnd, Screen.height * ScreenEnd, 0));
		
		// Spawn x scales the band's right edge: an edge of 4 gives 10 when Left_True is false, and
		// -1.6 when true.
		if(Left_True == false) {
			StartPosi = VecEnd.x*2.5f;
		}else{
			StartPosi = VecEnd.x*-0.4f;
		}
		
		
		StartCoroutine (TimeCount ());
	}

	public IEnumerator TimeCount (){
		yield return new WaitForSeconds (YieldSec);
		
		rand =Random.Range(VecStart.y,VecEnd.y);
		Instantiate(RandamObj[Random.Range(0,RandamObj.Length)],new Vector3(StartPosi,rand,transform.position.z),Quaternion.identity);
		TimeScript ();
	}
	
	public void TimeScript(){
		StartCoroutine (TimeCount ());
	}
}
