/*
 * Each frame sets this object's x to the x of the camera held in St._kamera, leaving y and z
 * unchanged.
 */
using UnityEngine;

public partial class waterScroll : MonoBehaviour {
	//スクロール
	public void Start () {
	}
	
	public void Update () {
		Vector3 pos = transform.position;
		pos.x = St._kamera.transform.position.x;
		transform.position = pos;
	}
}
