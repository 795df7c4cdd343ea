/*
 * While the parent is untagged, every interval seconds it sets local x to positionX, spawns the
 * bullet and pushes it with AddFor, never mirrored.
 */
using UnityEngine;

public class BicGunMonkey : MonoBehaviour {

	public GameObject bullet;
	public float interval=1;
	public float positionX;
	public Vector3 AddFor;

	 private GameObject clone;
	private float time_update=0.02f;

	void Update () {
		string PlayerTag = transform.parent.gameObject.tag;
		if(PlayerTag != "Untagged"){
			time_update = 0.0f;
			return;
		}
		time_update +=Time.deltaTime;
		if(time_update >= interval){
			// Subtracting keeps leftover time: with interval 1 and 1.03 s built up, 0.03 carries
			// over.
			time_update-=interval;
			transform.localPosition=new Vector3(positionX,transform.localPosition.y,transform.localPosition.z);
			clone = (GameObject)Instantiate(this.bullet,transform.position,transform.rotation);
			clone.collider.rigidbody.AddForce(AddFor, ForceMode.Force);
		}
	}
}
