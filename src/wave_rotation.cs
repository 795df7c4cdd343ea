using UnityEngine;

public class wave_rotation : MonoBehaviour {
	public float sokudo=1;
	public float x;
	public float y;
	public float z=10;
	// Update is called once per frame
	void Update () {
		// Swings between -1 and 1, so each axis moves between minus and plus its angle.
		float angle = Mathf.Sin (Time.time * sokudo);
		transform.rotation = Quaternion.Euler (angle*x,angle*y,angle*z);
	}
}
