/*
 * Reverses any object tagged IsTrigger or enemy_muteki that enters, through its DirChange handler.
 */
using UnityEngine;

[System.Serializable]
public class BoundBall_Change : MonoBehaviour {
	public void OnTriggerEnter (Collider other){
		if(other.gameObject.tag == "IsTrigger" || other.gameObject.tag == "enemy_muteki")
			other.gameObject.SendMessage("DirChange", SendMessageOptions.DontRequireReceiver);
	}
}
