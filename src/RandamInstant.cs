/*
 * Repeatedly spawns a random prefab inside the StartX to EndX and StartY to EndY box, keeping this
 * object's z. TimeCount chains itself through TimeScript.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class RandamInstant : MonoBehaviour
{
	public float YieldSec
		=1.0f;

	public float StartX;
	public float EndX;
	public float StartY;
	public float EndY;
	
	public GameObject[] RandamObj
		= new GameObject[3];
	
	public bool SecChangeTrue
		= false;
	
	private float randX;
	private float randY;
	
	public void Start (){
		StartCoroutine (TimeCount ());
	}

	public IEnumerator TimeCount (){
		// The delay is picked again before each wait. A score of 12 fails the 5 and 10 checks and
		// waits 2.5 seconds. Above 20 it waits 1.5.
		if (SecChangeTrue) {
			if( 5 >= St.St_ScoreInt) {
				YieldSec = 4;
			}else if(10 >= St.St_ScoreInt) {
				YieldSec = 3;
			}else if(15 >= St.St_ScoreInt) {
				YieldSec = 2.5f;
			}else if(20 >= St.St_ScoreInt) {
				YieldSec = 2;
			}else{
				YieldSec = 1.5f;
			}
		}
	
		yield return new WaitForSeconds (YieldSec);
		
		randX =Random.Range(StartX,EndX);
		randY =Random.Range(StartY,EndY);
		// The integer Range gives whole degrees from 0 to 359, and the spawn copies this rotation.
		transform.eulerAngles = new Vector3(0, 0, Random.Range(0, 360));
		Instantiate(RandamObj[Random.Range(0,RandamObj.Length)],new Vector3(randX,randY,transform.position.z),transform.rotation);
		TimeScript ();
		
	}
	
	public void TimeScript(){
		StartCoroutine (TimeCount ());
	}

}
