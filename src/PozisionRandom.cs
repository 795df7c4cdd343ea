/*
 * Spawns a random prefab from RandamObj every YieldSec seconds at a point offset from St._kamera's
 * position, with each axis of the offset drawn between VecStart and VecEnd. Each TimeCount run
 * restarts itself through TimeScript, so spawning goes on while this component runs.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class PozisionRandom : MonoBehaviour
{
	public GameObject[] RandamObj
		= new GameObject[3];
	
	public float YieldSec
		=1.0f;
	
	public Vector3 VecStart;
	public Vector3 VecEnd;
	
	float StartPosi;
	private float randX;
	private float randY;
	private float randZ;
	
	public void Start (){
		StartCoroutine (TimeCount ());
	}

	public IEnumerator TimeCount (){
		yield return new WaitForSeconds (YieldSec);
		
		randX =Random.Range(VecStart.x,VecEnd.x);
		// The range is relative to the camera: 0 to 10 with the camera at x 5 gives 5 to 15.
		randX = randX + St._kamera.transform.position.x;
		
		
		randY =Random.Range(VecStart.y,VecEnd.y);
		randY = randY + St._kamera.transform.position.y;
		
		randZ =Random.Range(VecStart.z,VecEnd.z);
		randZ = randZ + St._kamera.transform.position.z;
		Instantiate(RandamObj[Random.Range(0,RandamObj.Length)],new Vector3(randX,randY,randZ),	Quaternion.identity);
		TimeScript ();
	}
	
	public void TimeScript(){
		StartCoroutine (TimeCount ());
	}
}
