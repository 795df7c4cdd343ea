/*
 * Sends BossSnailHit to St._player when an object whose name, not tag, is attack_coli enters this
 * trigger.
 */
using UnityEngine;

public partial class snail_collider : MonoBehaviour {
	public void OnTriggerEnter(Collider other){
		if ("attack_coli"==other.gameObject.name) {
			//ボスエネミーにあたる
			St._player.SendMessage("BossSnailHit", SendMessageOptions.DontRequireReceiver);
		}
	}

}
