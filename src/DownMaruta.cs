/*
 * On a Player-tagged trigger entry, enables Wiggle, then GoalDel one second later.
 */
using UnityEngine;
using System.Collections;

public class DownMaruta : MonoBehaviour {
	public wiggle Wiggle;
	public GoalDel GoalDel;

	//マルタを回転させた時
    public IEnumerator OnTriggerEnter(Collider other) {
        if(other.tag == "Player"){
			// Stops repeat entries restarting the sequence.
			this.collider.enabled = false; //当たり判定消去
			Wiggle.enabled = true; //上へ
			yield return new WaitForSeconds(1);
			GoalDel.enabled = true; //下へ
		}
    }
}
