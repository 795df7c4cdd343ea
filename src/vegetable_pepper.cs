/*
 * Collected when an object tagged Player or rigidbody enters the trigger. St.Stobj gets pepper_get
 * with this object's name and vegetable_eff with its position, then the pepper is destroyed.
 */
using UnityEngine;

public partial class vegetable_pepper : MonoBehaviour {

	public void OnTriggerEnter(Collider other){
		switch (other.gameObject.tag) {
		case ("Player"):
			St.Stobj.SendMessage ("pepper_get", transform.name, SendMessageOptions.DontRequireReceiver);
			St.Stobj.SendMessage ("vegetable_eff", transform.position, SendMessageOptions.DontRequireReceiver);
			Destroy (gameObject);
			break;
		case ("rigidbody"):
			St.Stobj.SendMessage ("pepper_get", transform.name, SendMessageOptions.DontRequireReceiver);
			St.Stobj.SendMessage ("vegetable_eff", transform.position, SendMessageOptions.DontRequireReceiver);
			Destroy (gameObject);
			break;
		}
	}

}
