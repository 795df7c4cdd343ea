/*
 * Destroys any object tagged rigidbody that enters this trigger, together with its scripts.
 */
using UnityEngine;

public partial class snail_delet_collider : MonoBehaviour {
	
	public void OnTriggerEnter(Collider other){
		//岩だったら
		if ("rigidbody"==other.gameObject.tag) Destroy(other.gameObject);
	}
}
