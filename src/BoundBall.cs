/*
 * Drives a bouncing object in fixed 0.02 s steps. Each step it keeps the object on its starting z
 * plane and moves it horizontally by MoveSkin times a speed. It makes the object leap once it has
 * stayed grounded for jumo_interval seconds, and applies scaled gravity while it is airborne.
 * DirChange flips the direction and can be reached by message, as BoundBall_Change does. While a
 * collider named attack_coli overlaps the trigger, that collider's great-grandparent rides along
 * as a child of this object.
 */
using UnityEngine;

[System.Serializable]
public class BoundBall : MonoBehaviour {
	public Animator animator;
	public float M_skin;
	public float forwardSpeed = 4;
	public float backwardSpeed = 4;
	public float jumpSpeed = 16;
	public float jump_gravity;
	public float jumo_interval=1;
	public GameObject rotat;
	private float time_interval = 0;
	private float LeftSpeed;
	private float RightSpeed;
	private Vector3 play_posi;
	private float MoveSkin;
	private bool move_stop = false;
	private float defaultZ;
	CharacterController character;
	private Vector3 velocity = new Vector3();
	public void Start(){
		// Captured once so each step can pin the object back to this depth.
		defaultZ = transform.position.z;
		character = GetComponent(typeof(CharacterController)) as CharacterController;
		// The starting speeds are kept because Update zeroes forwardSpeed and backwardSpeed while
		// waiting on the ground, and restores them from these copies at each jump.
		LeftSpeed = forwardSpeed;
		RightSpeed = backwardSpeed;
		// Starts at full backwardSpeed in the negative x direction.
		MoveSkin = -1;
	}
	private int r_int = 180;
	private int r_boo = 3;
	private bool r_interval = false;
	private int rotate_int = 0;
	private Vector3 movement = Vector3.zero;
	private Vector3 rvec;
	private bool playerColiBoo = false;
	float time_update=0.02f;
	
	
	public void Update(){
		
	
		// Frame time accumulates and one step runs once 0.02 s has built up; the remainder carries
		// over, and at most one step runs per frame.
		time_update+=Time.deltaTime;
		if(time_update<0.02f){
			return;
		}
		time_update-=0.02f;
		{
			// A step covers 0.02 s, or the whole frame when frames are longer.
			float stepTime = Mathf.Max(Time.deltaTime, 0.02f);
			Vector3 position = transform.position;
			position.z = defaultZ;
			transform.position = position;
			Vector3 move0;
			move0 = Vector3.zero;
			
			// When stopped, MoveSkin decays by M_skin per step and snaps to 0 within 0.1; with
			// M_skin 0.25, a value of 1 goes 0.75, 0.5, 0.25, 0.
			if(move_stop==true){
				if(Mathf.Abs(MoveSkin)>0.1f){
					if(MoveSkin>0)
						MoveSkin-=M_skin;
					else if(MoveSkin<0)
						MoveSkin+=M_skin;
					
				} else {
					MoveSkin=0;
				}
				
				
				
				
			} 
			if(MoveSkin>=0){
				move0 = Vector3.right*forwardSpeed*(MoveSkin) ;
				
			} else {
				move0 = Vector3.right*backwardSpeed*(MoveSkin) ;

			}
			// On the ground it counts time and launches with jumpSpeed once jumo_interval is
			// reached; until then horizontal motion is zeroed, so the object waits in place
			// between bounces.
			if(character.isGrounded){
				time_interval+=stepTime;
				if(time_interval>=jumo_interval){
					time_interval=0;
					velocity = character.velocity;
					velocity.y = jumpSpeed;
					move0.x=LeftSpeed;
					move0 = Vector3.right*forwardSpeed*(MoveSkin) ;
					
					forwardSpeed=LeftSpeed;
					backwardSpeed=RightSpeed;
				}else{
					forwardSpeed=0;
					backwardSpeed=0;
					move0.x=0;
				}
			} else {
				// With gravity -9.81, a step of 0.02 and jump_gravity 2, vertical speed drops by
				// about 0.39 per step.
				velocity.y += (Physics.gravity.y* stepTime * jump_gravity);}  
			
			
			
			
			
			// velocity.y is a speed, so it is added before the step scaling turns the vector into
			// a displacement.
			move0.y = move0.y + velocity.y;
			move0 *= stepTime;
			
			
			// Spins rotat by 2 degrees per unit of MoveSkin each step, so its spin follows the
			// direction.
			if(rotat)
				rotat.transform.Rotate(0,2*MoveSkin,0);
			
			
			transform.position = transform.position + move0;
			character.Move(move0);
			// Landing clears the stored velocity, so no fall speed carries into the next bounce.
			if (character.isGrounded)
				velocity = Vector3.zero;
			
			
			// r_boo records the last direction (3 for positive MoveSkin, 1 for negative), and
			// r_int is reset only when that direction changes.
			if(r_interval==false){
				if(MoveSkin>0){//LeftMove
					if(r_boo == 3){
						return;
					}  
					
					r_boo =3;  
					r_int=0;
					
					
				} else if(MoveSkin<0){//RightMove
					if(r_boo == 1){
						return;              
					}
					r_boo =1;
					r_int=0;                    
					
				}
			}
		}
	}
	public void OnTriggerEnter (Collider other){
		if(other.gameObject.name =="attack_coli"){
			playerColiBoo=true;
			// The overlapping collider's great-grandparent is reparented here so it is carried
			// with this object.
			other.gameObject.transform.parent.parent.parent=transform;
			
		} 
	}
	public void OnTriggerExit (Collider other){
		if(other.gameObject.name =="attack_coli"){
			playerColiBoo=false;
			// On exit it goes back under the object found at this hierarchy path.
			other.gameObject.transform.parent.parent.parent=GameObject.Find("2D Side Scroller/2D Side Scroller").transform;
			
		} 
	}
	
	public void DirChange(){
		// Negating MoveSkin reverses both the horizontal motion and the spin of rotat.
		MoveSkin*=-1;
	}
	public void visible_off(){
		gameObject.SetActiveRecursively(false);
	}
}
