/*
 * Rotates by x, y and z degrees on local axes after each 0.02 s of built-up frame time, at most
 * one step per frame.
 */
using UnityEngine;

public class loop_rotation : MonoBehaviour {
	
	public float speed=1;
	public float x;
	public float y;
	public float z=1;
	private float time_update=0.02f;//ループしたかどうかの確認用
	
	// Update is called once per frame
	void Update () {
		time_update +=Time.deltaTime;
		if(time_update >= 0.02f){
			transform.Rotate(x, y, z);
			time_update-=0.02f;
			
		}
	}
	void Main(){
		x= x*speed;
		y= y*speed;
		z= z*speed;
		
	}
}
