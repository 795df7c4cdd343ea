/*
 * Fires the bullet prefab every interval seconds while the parent is untagged. The muzzle is put
 * at positionX on the side the player faces, and AddFor is mirrored on x unless Psc.PlayerDir()
 * returns 3.
 */
using UnityEngine;

public class BicGun : MonoBehaviour {

	public GameObject bullet;
	public SidescrollControl Psc;
	public float interval=1;
	public float positionX;
	public Vector3 AddFor;

	 private GameObject clone;
	private float time_update=0.02f;

	void Update () {
		string PlayerTag = transform.parent.gameObject.tag;
		// Any tag on the parent pauses firing and zeroes the timer, so the next shot comes a full
		// interval after the tag clears.
		if(PlayerTag != "Untagged"){
			time_update = 0.0f;
			return;
		}
		time_update +=Time.deltaTime;
		if(time_update >= interval){
			time_update-=interval;
			if(Psc.PlayerDir() == 3){
				transform.localPosition=new Vector3(positionX,transform.localPosition.y,transform.localPosition.z);
				clone = (GameObject)Instantiate(this.bullet,transform.position,transform.rotation);
				clone.collider.rigidbody.AddForce(AddFor, ForceMode.Force);
			}else{
				transform.localPosition=new Vector3(positionX * -1,transform.localPosition.y,transform.localPosition.z);
				clone = (GameObject)Instantiate(this.bullet,transform.position,transform.rotation);
				clone.collider.rigidbody.AddForce(new Vector3(AddFor.x * -1,AddFor.y,0), ForceMode.Force);
			}
		}
	}
}
