using UnityEngine;

/// <summary>
/// Rotates by x, y, z degrees per second, so the speed does not depend on frame rate.
/// </summary>
public class loop_rotationT : MonoBehaviour {
	
	public float x;
	public float y;
	public float z=1;
	private float DelT;
	
	// Update is called once per frame
	void Update () {
		DelT =Time.deltaTime;
		transform.Rotate(x*DelT, y*DelT, z*DelT);
	}
}
