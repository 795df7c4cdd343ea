/*
 * Touch-driven player that moves on its starting z plane in fixed 0.02 s steps through a
 * CharacterController. A held touch on the right half of the screen ramps MoveSkin toward 1, and
 * on the left half toward -1; with no touch it decays back to 0. Jumps come from St.jumpbutton
 * while grounded, and gravity scaled by jump_gravity acts in the air. Other objects steer it by
 * message, for example MoveStopKan to block touch or dead_kan to end control.
 */
using UnityEngine;

[System.Serializable]
[RequireComponent(typeof(CharacterController))]
public class PaintPlayer : MonoBehaviour {
	
	public float M_skin;
	
	public float forwardSpeed = 4;
	public float backwardSpeed = 4;
	public float jumpSpeed = 16;
	public SmoothFollow2D SmoothFollow2D;
	public float jump_gravity;
	public float _gravity;
	public float inAirMultiplier;
	private bool tapOn;
	
	private float MoveSkin;
	private float defaultZ;
	private Vector3 defaScale;
	private float _damage_impact;
	private Vector3 move0;
	private Vector3 dir = Vector3.zero;
	CharacterController character;
	private Vector3 velocity = new Vector3();
	private bool canJump = true;
	private int r_int = 180;
	private int r_boo = 3;
	private bool r_interval = false;
	private int release_int = 0;
	private int rotate_int = 0;
	private bool catch_interval = false;
	private bool damage_interval = false;
	private bool releaseOn = false;
	private Rigidbody Rbody;
	private int clone_ro;
	private Vector3 movement = Vector3.zero;
	private Color default_c;
	private int damage_count = 0;
	private bool RunBgmBoo = false;
	private bool MoveStop = false;
	private float timepush=2;
	private float whidetime;
	public void Start (){
		
		// Saved so the scale can be restored whenever the player sits directly under the 2D Side
		// Scroller object.
		defaScale = transform.localScale;
		defaultZ = transform.position.z;
		character = GetComponent(typeof(CharacterController)) as CharacterController;
	}
	
	float time_update=0.02f;
	public void Update(){
		
		time_update+=Time.deltaTime;
		if(time_update<0.02f){
			return;
		}
		time_update-=0.02f;
		{//20ms周期で実行したい処理
		// A step covers 0.02 s, or the whole frame when frames are longer.
		float stepTime = Mathf.Max(Time.deltaTime, 0.02f);
		Vector3 position = transform.position;
		position.z = defaultZ;
		transform.position = position;
		if(transform.parent.gameObject.name=="2D Side Scroller"){
			transform.localScale = defaScale;
		}
		
		Vector3 move0;
		move0 = Vector3.zero;
		
		if(MoveStop==false){
			// Every held or moving touch adds a step, and a touch exactly at mid-screen counts as
			// right. With M_skin 0.25, holding right gives 0.25, 0.5, 0.75, 1; several touches on
			// one side add several steps in one update.
			for(int i=0; i < Input.touchCount; i++){
				if( Screen.width/2 <= Input.GetTouch(i).position.x){
					if(Input.GetTouch(i).phase == TouchPhase.Stationary ||Input.GetTouch(i).phase == TouchPhase.Moved ){
						tapOn=true;
						if(MoveSkin<1)
							MoveSkin+=M_skin;
						else MoveSkin = 1;
					}
				}
				else if( Screen.width/2 >= Input.GetTouch(i).position.x){						
					if(Input.GetTouch(i).phase == TouchPhase.Stationary ||Input.GetTouch(i).phase == TouchPhase.Moved){
						tapOn=true;
						if(MoveSkin>-1)
							MoveSkin-=M_skin;
						else MoveSkin = -1;
					}
				} 
			}
		}
		// tapOn is cleared after each step, so decay begins on the first step with no held touch
		// and snaps to 0 within 0.1.
		if(tapOn==false){
			if(Mathf.Abs(MoveSkin)>0.1f){
				if(MoveSkin>0)
					MoveSkin-=M_skin;
				else if(MoveSkin<0)
					MoveSkin+=M_skin;
				
			} else {
				MoveSkin=0;
			}
		}//if(tapOn=false)
		tapOn = false;
		
		
		
		if(MoveSkin>=0){
			move0 = Vector3.right*forwardSpeed*(MoveSkin) ;
			
		} else {
			move0 = Vector3.right*backwardSpeed*(MoveSkin) ;
			
		}
		// A grounded step with St.jumpbutton set launches the player and then clears the flag.
		// Each airborne step sets the flag again, so the first grounded step after any airtime
		// jumps again. In the air, horizontal motion is also scaled by inAirMultiplier.
		if(character.isGrounded) {
			if(St.jumpbutton){
				velocity = character.velocity;
				velocity.y = jumpSpeed;
			}
			St.jumpbutton = false;
		}else{
			St.jumpbutton = true;
			velocity.y += (Physics.gravity.y* stepTime * jump_gravity);
			move0.x= move0.x*inAirMultiplier;
		}
		
		
		// These overrides come after the air scaling, so holding or knockback (_damage_impact)
		// replaces any input motion.
		if(catch_interval == true){
			move0.x = 0;
		}
		
		
		if(damage_interval == true){
			move0.x = _damage_impact;
		}
		move0.y = move0.y + velocity.y;
		// _gravity is a constant vertical speed added on top of velocity.y before the vector is
		// scaled into a displacement.
		move0.y = move0.y + _gravity;
				move0 *= stepTime;
		
		
		timepush+=Time.deltaTime;
		
		
		
		character.Move(move0);
		
		
		// Clearing velocity on landing keeps the built-up fall speed out of the next jump.
		if (character.isGrounded)
			velocity = Vector3.zero;
		
		
	}
	}
	
	
	public void damage () {
		
		
		
		
	}
	
	/// <summary>
	/// Reports game over through St.Stobj, stops camera following and disables the collider.
	/// Disabling this component then stops Update.
	/// </summary>
	public void dead_kan () {
		St.Stobj.SendMessage("gameover_comp2", SendMessageOptions.DontRequireReceiver);
		SmoothFollow2D.enabled = false;
		collider.enabled = false;
		enabled = false;
		
	}
	
	
	public void enab () {
		enabled = false;
		
	}
	
	
	/// <summary>
	/// While true, touch is ignored, but MoveSkin still decays and jumps and gravity still apply.
	/// </summary>
	public void MoveStopKan (bool boo) {
		MoveStop = boo;
	}
}
