/*
 * Moves this object vertically toward the target with SmoothDamp. The step runs at most once per
 * frame, after 0.01 seconds of frame time have built up. Following starts once the y part of the
 * normalized offset reaches 0.2. It stops once that part falls to 0.01 or below. kamera_bottom
 * offsets the height that is followed.
 */
using UnityEngine;

[System.Serializable] public
class SmoothFollow2D : MonoBehaviour {

	public Transform target;
	public float smoothTime = 0.3f;
	public float kamera_bottom = 0;
	
	private Transform thisTransform;
	private Vector2 velocity;
	
	private Vector3 play_posi;
	private Vector3 t_posi;
	
	private bool ymove = false;
	
	private bool movestop = true;
	
	private float time_update = 0.01f;
	
	public virtual void  Start () 
	{
		thisTransform = transform;
	}
	
	public virtual void  Update () 
	{
		time_update += Time.deltaTime;
		
		if (time_update >= 0.01f){
			time_update -= 0.01f;
		
		t_posi = transform.localPosition;
		t_posi.y = t_posi.y - kamera_bottom;
		
		play_posi = (target.transform.localPosition - t_posi).normalized;
		
		// Starting at 0.2 but stopping only at 0.01 means small vertical offsets never restart the
		// follow once it has stopped.
		if(Mathf.Abs(play_posi.y) >= 0.2f&&movestop == true){
			movestop = false;
			
			ymove = true;
		}
		
		if(Mathf.Abs(play_posi.y) > 0.01f && ymove) {
			Vector3 pos = thisTransform.position;
			pos.y = Mathf.SmoothDamp(
			    					thisTransform.position.y,
										target.position.y + kamera_bottom, 
											ref velocity.y,
						
												smoothTime);	
			thisTransform.position = pos;
		}
		else
		{	
		movestop = true;
		
		ymove = false;
		}
		}
	}
}
