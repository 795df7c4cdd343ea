using UnityEngine;

public partial class wave_position : MonoBehaviour {
	//初？期化
	public float sokudo=1;
	//xき
	public float x;//指定した値で揺れすぎ
	//yき
	public float y;//指定した値で揺れすぎ
	//zき
	public float z;//指定した値で揺れすぎ
	
	//スタートなし
	//毎フレーム
	public void Update () {
		//驚くほど揺れるよ
		//波の上下関数
		float upDown = Mathf.Sin(Time.time * sokudo);
		// This adds to the position every frame rather than setting it, so the path moves around
		// its start point with an amplitude of about x/sokudo.
		transform.position += new Vector3(upDown*x,upDown*y, upDown*z);
	}
}
