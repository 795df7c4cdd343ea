using UnityEngine;

public partial class rigid_exp_eff : MonoBehaviour{
	/// <summary>
	/// The explosion effect only acts on objects tagged "Enemy" and passes its own position to
	/// enemy_dead.
	/// </summary>
	public void OnTriggerEnter(Collider other){
		switch (other.tag) {
		case ("Enemy"):
			//敵に接触した場合
			other.gameObject.SendMessage("enemy_dead", transform.position, SendMessageOptions.DontRequireReceiver);
			break;
		}
	}
}
