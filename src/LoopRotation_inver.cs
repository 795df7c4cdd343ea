/*
 * After a start delay, rotates the object by (x, y, z) every 0.02 s; once z reaches 335 degrees it
 * snaps z to zero, pauses loopinterval seconds with the collider on, then resumes.
 */
using UnityEngine;
using System.Collections;

public class LoopRotation_inver : MonoBehaviour {
	public float interval; //回転始めるインターバル
	public float loopinterval = 2f; //再度回転し始めるインターバル
	public float speed = 1;
	public float x; //回転軸x
	public float y; //回転軸y
	public float z = 1; //回転軸z

	private bool UpEnabled = false;
	private float time_update = 0.02f;


	public void Update () {
		if(UpEnabled) {
			time_update += Time.deltaTime;
			// At most one step runs per frame, and leftover time carries into the next frame.
			if (time_update >= 0.02f){
				transform.Rotate (x, y, z);
				time_update = time_update - 0.02f;

				if (transform.eulerAngles.z >= 335) {
					this.enabled = false;
					this.collider.enabled = true;

					transform.eulerAngles = new Vector3(transform.eulerAngles.x, transform.eulerAngles.y, 0);
					StartCoroutine(wait());
				}
			}
		}
	}

	//インターバル後に再度回転
	public IEnumerator wait () {
		yield return new WaitForSeconds(loopinterval);
		// Re-enabling runs OnEnable again, but UpEnabled is already true, so rotation resumes at
		// once.
		this.enabled = true;
		this.collider.enabled = false;
	}

	public void OnEnable() {
		StartCoroutine(_inter());
	}

	//回転出すまでのインターバル
	public IEnumerator _inter () {
		this.enabled = true;
		yield return new WaitForSeconds(interval);
		UpEnabled = true;        
	}

	public void Main() {
		x *= speed;
		y *= speed;
		z *= speed;
	}
}
