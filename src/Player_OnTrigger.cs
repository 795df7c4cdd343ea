/*
 * Sends HitOnTrigger to sendOBJ whenever a collider tagged Player enters this trigger.
 */
using UnityEngine;

[System.Serializable]
public class Player_OnTrigger : MonoBehaviour {
	public GameObject sendOBJ;
public void OnTriggerEnter ( Collider other  ){
	string ontag = other.gameObject.tag;
	if(ontag=="Player"){
		sendOBJ.SendMessage("HitOnTrigger", SendMessageOptions.DontRequireReceiver);
	}
}	
}
