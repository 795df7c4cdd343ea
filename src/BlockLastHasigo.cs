/*
 * On its first trigger contact with an object named "stage_collider", it clones this whole
 * GameObject NextPosi units higher.
 */
using UnityEngine;

[System.Serializable]
public class BlockLastHasigo : MonoBehaviour {

	bool OneBoo;

	public float NextPosi; 

	public virtual void OnTriggerEnter (Collider other){
	
		if(OneBoo == false && other.gameObject.name == "stage_collider")
		{
			// Set before cloning so later contacts spawn nothing more.
			OneBoo = true;
			Instantiate(gameObject, new Vector3(transform.position.x, transform.position.y + NextPosi, transform.position.z), transform.rotation);
		}
	}

	public virtual void Main () {
	
	}
}
