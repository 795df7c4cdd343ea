/*
 * When a collider not tagged "Player" enters this trigger, sends "HitOnTrigger" to sendOBJ,
 * ignoring a missing receiver.
 */
using UnityEngine;

[System.Serializable] public
class Stage_OnTrigger : MonoBehaviour {

	public GameObject sendOBJ;
	
	public virtual void  OnTriggerEnter ( Collider other ){	
		if (other.gameObject.tag  != "Player"){
			sendOBJ.SendMessage("HitOnTrigger", SendMessageOptions.DontRequireReceiver);
		}
	}
}
