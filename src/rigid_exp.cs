using UnityEngine;

public partial class rigid_exp : MonoBehaviour {
	//キャッチアイコン
	public GameObject catch_icon;
	//爆発エフェクト
	public GameObject exp_eff;
	//ゼロポジション記録用
	private Vector3 vec;
	private Vector3 vec_r;
	//爆発アニメ判定
	private bool exp_boo;
	//キャッチf
	private float time_cach;
	//BGM
	public AudioClip rigidExpBgm01;
	public AudioClip rigidExpBgm02;
	/// <summary>
	/// Replaces the prefab reference with a scene copy, so every later use of catch_icon acts on
	/// this block's own icon; the block starts hidden and kinematic until visible_on.
	/// </summary>
	public void Start () {
		catch_icon = (GameObject) Instantiate(catch_icon
			, transform.position
			, catch_icon.transform.rotation);
		// The start pose is recorded here and zero_posi restores it.
		vec = transform.position;
		vec_r = transform.eulerAngles;
		rigidbody.isKinematic = true;
		//見えない
		renderer.enabled = false;
		catch_icon.SetActiveRecursively(false);
	}
	//毎フレーム
	public void Update () {
		// The icon is turned off at the start of every frame and only turned back on below, so it
		// shows just while the block is visible and has rested for 1.5 seconds.
		catch_icon.SetActiveRecursively(false);
		catch_icon.transform.position=transform.position;
		Vector3 pos = catch_icon.transform.position;
		pos.y += 0.65f;
		catch_icon.transform.position = pos;
		pos = catch_icon.transform.position;
		// Bobs the icon by up to 0.07 above or below the 0.65 lift, at 3 radians per second.
		pos.y += Mathf.Sin(Time.time * 3)* 0.07f;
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
			time_cach+=Time.deltaTime;
			// At 60 frames per second this takes about 90 still frames in a row; any movement over
			// 0.3, another tag or a hidden block resets the count.
			if(time_cach>=1.5f)
				catch_icon.SetActiveRecursively(true);
		}
	}
	//ゼロポジションに戻す
	public void zero_posi() {
		// Stops any explosion animation and clears exp_boo so the block can explode again after a
		// reset.
		animation.Stop();
		exp_boo=false;
		renderer.material.color = Color.white;
		//見える
		renderer.enabled = true;
		catch_icon.SetActiveRecursively(true);
		// Restores the tag that the explosion changed to "push", so the catch icon can reappear.
		gameObject.tag ="rigidbody";
		transform.position=vec;
		transform.eulerAngles=vec_r;
		//isKinematicじゃない、つまり動いてる。
		if(!rigidbody.isKinematic){
			rigidbody.velocity=Vector3.zero;
			rigidbody.angularVelocity=Vector3.zero;
		}
	}
	//--↓メッセージ受け取り
	public void visible_off() {
		rigidbody.isKinematic = true;
		//見えない
		renderer.enabled = false;
		catch_icon.SetActiveRecursively(false);
	}
	public void visible_on() {
		// Assigns the rotation to itself, which leaves it as it was.
		transform.eulerAngles = transform.eulerAngles;
		//見える
		renderer.enabled = true;
		catch_icon.SetActiveRecursively(true);
		// Physics starts only once the block is in view, with any leftover velocity cleared.
		rigidbody.isKinematic = false;
		rigidbody.velocity=Vector3.zero;
		rigidbody.angularVelocity=Vector3.zero;
	}
	public void OnCollisionEnter(Collision hit){
		// exp_boo makes the explosion start only once until zero_posi clears it.
		if(!exp_boo)
			//条件式 変数絶対値 速度のｙが2以上かどうか
			if (Mathf.Abs(hit.relativeVelocity.y) >= 2){
				exp_boo=true;
				animation.Play("rigid_exp");
				// While exploding the tag is "push", which keeps the catch icon hidden.
				gameObject.tag="push";
				St.Stobj.SendMessage("RigidFall_BGM1", gameObject.name, SendMessageOptions.DontRequireReceiver);
				audio.clip = rigidExpBgm01;
				audio.Play();
			}
	}
	/// <summary>
	/// Called at the end of the explosion animation.
	/// </summary>
	public void animation_exit() {
		//爆弾エフェクトを発動
		Instantiate (exp_eff, new Vector3 (transform.position.x, transform.position.y + 0.2f, transform.position.z), transform.rotation);
		gameObject.tag="rigidbody";
		Vector3 pos = transform.position;
		// Moves the block 1 unit back along z once it is hidden.
		pos.z-=1;
		transform.position = pos;
		renderer.enabled = false;
		catch_icon.SetActiveRecursively(false);
		audio.clip = rigidExpBgm02;
		audio.Play();

	}
}
