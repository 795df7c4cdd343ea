/*
 * When a collider tagged enemy_damage or damage enters, it sends CloudDustKan with its position to
 * St.Stobj, then destroys itself.
 */
using UnityEngine;

public class BlockBreak : MonoBehaviour {

	void OnTriggerEnter( Collider other ) {
		if( other.tag == "enemy_damage" || other.tag == "damage" ){
			St.Stobj.SendMessage("CloudDustKan",transform.position,SendMessageOptions.DontRequireReceiver);
			Destroy( gameObject );
		}
	}

}
