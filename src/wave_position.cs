using UnityEngine;

public partial class wave_position : MonoBehaviour {
	//初？期化
	public float sokudo=1;
	//xき
	public float x;
	//yき
	public float y;
	//zき
	public float z;
	
	//スタートなし
	//毎フレーム
	public void Update () {
		//波の上下関数
		float upDown = Mathf.Sin(Time.time * sokudo);
		// This adds a per-second rate every frame rather than setting the position, so the object
		// swings x/sokudo either side of a point that depends on the time it starts.
		transform.position += new Vector3(upDown*x,upDown*y, upDown*z) * Time.deltaTime;
	}
}
