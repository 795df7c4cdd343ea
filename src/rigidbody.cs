/*
 * Runs a physics block that starts hidden and frozen. A visible_on message shows it and lets
 * physics move it, and visible_off hides and freezes it again. Each frame a catch icon, spawned at
 * Start, follows the block and bobs above it, but only appears after the block has rested for 1.5
 * seconds. zero_posi puts the block back to its Start pose. On collision it can tell an Enemy to
 * die and report hard vertical impacts to St.Stobj.
 */
using UnityEngine;



public partial class rigidbody : MonoBehaviour {
	//物体と敵の判定
	public bool EnemyHit;
//キャッチアイコン
	public GameObject catch_icon;
	//ゼロポジション記録用
	private Vector3 vec;
	private Vector3 vec_r;
	//キャッチf
	private float time_cach;
	public void Start () {
		// The field is replaced by the new copy at the block's position, and all later code moves
		// and toggles only that copy.
		catch_icon = (GameObject) Instantiate(catch_icon
			, transform.position, catch_icon.transform.rotation);
		// zero_posi returns the block to this pose.
		vec = transform.position;
		vec_r = transform.eulerAngles;
		// The block stays frozen and unseen until visible_on arrives.
		rigidbody.isKinematic = true;
		renderer.enabled = false;
	}
	//↓毎フレーム
	public void Update () {
		// Hidden each frame and shown again below only after 1.5 seconds at rest with the
		// "rigidbody" tag while the block is visible.
		catch_icon.SetActiveRecursively(false);
		catch_icon.transform.position=transform.position;
		Vector3 pos = catch_icon.transform.position;
		pos.y+=0.6f;
		catch_icon.transform.position = pos;
		//下１行にｙを制御しうごわせるやつ！0.1fは小数点なので気を付ける。intかfloatか
		pos = catch_icon.transform.position;
		// Bobs ±0.07 around the 0.6 lift, once every 2π/3, or about 2.1 seconds.
		pos.y+=Mathf.Sin(Time.time * 3)* 0.07f;
		catch_icon.transform.position = pos;
		//↑といたカッコのなかには条件式が入る。
		//物体の左右の速度か上下の速度が0.3より大きいか、物体のタグがrigidbodyでなかったら。
		if(Mathf.Abs(rigidbody.velocity.x)>0.3f
			||Mathf.Abs(rigidbody.velocity.y)>0.3f
			||gameObject.tag != "rigidbody"
			||!renderer.enabled)
		{
			catch_icon.SetActiveRecursively(false);
			time_cach=0;
		} else{
			// Counts seconds at rest in a row, and the branch above sets it back to zero on any
			// break.
			time_cach+=Time.deltaTime;
			if(time_cach>=1.5f)
				catch_icon.SetActiveRecursively(true);
		}
			}
	//--↓メッセージ受け取り
	public void zero_posi() {
		// Does not touch isKinematic, so a hidden block stays frozen after the reset.
		transform.position=vec;
		transform.eulerAngles=vec_r;
		//isKinematicじゃない、つまり動いてる。
		if(!rigidbody.isKinematic){
			// Velocity is cleared only while physics moves the body, so it does not keep its old
			// speed after the jump back.
			rigidbody.velocity=Vector3.zero;
			rigidbody.angularVelocity=Vector3.zero;
		}
	}
	public void visible_off() {
		rigidbody.isKinematic = true;
		//見えない
		renderer.enabled = false;
	}
	public void visible_on()
	{
		transform.eulerAngles = transform.eulerAngles;
		//見える
		renderer.enabled = true;
		// Released with zero velocity, so physics starts it from rest.
		rigidbody.isKinematic = false;
		rigidbody.velocity=Vector3.zero;
		rigidbody.angularVelocity=Vector3.zero;
	}
	public void OnCollisionEnter(Collision hit)
	{
		//接している物体に関してです。
		if (EnemyHit == true){
			// Only an object tagged Enemy counts here, and only when EnemyHit is set on this
			// component.
			switch(hit.collider.tag){
			case ("Enemy"):
				//横方向か上下方向の速度が0.4以上だったら
				if (Mathf.Abs (hit.relativeVelocity.x) >= 0.4f 
		    	|| Mathf.Abs (hit.relativeVelocity.y) >= 0.4f)
				{
				// A relative velocity of (-0.5, 0.1) passes because absolute values are used,
				// while (0.3, 0.3) kills nothing.
				St.Stobj.SendMessage("Jump_hit", SendMessageOptions.DontRequireReceiver);
				hit.gameObject.SendMessage("enemy_dead", SendMessageOptions.DontRequireReceiver);
			};
			break;
			}
		}
		//ｙの速度の絶対値が3以上だったら落下音
		if (Mathf.Abs (hit.relativeVelocity.y) >= 3){
			// This check is separate from the enemy branch, so a hard landing on an enemy sends
			// both messages, with the block's name as argument.
			St.Stobj.SendMessage("RigidFall_BGM1", gameObject.name, SendMessageOptions.DontRequireReceiver);
		}
	}
}
