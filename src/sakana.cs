/*
 * Swims the object back and forth. Update steps every 0.04 s, moving x sideways plus a sine-scaled
 * y, tilting by the same sine and turning round past the screen margins. EOffKan makes it stick to
 * St._player on each step. GetKan stops that, lifts it to a fixed height and destroys it after 2
 * or 3 seconds, chosen by tag.
 */
using UnityEngine;
using System.Collections;

public class sakana : MonoBehaviour {
	public float sokudo =1;
	public float x;
	public float y;
	private Vector3 ScreenX;
	private Vector3 ScreenY;
	private bool leftboo;
	private bool DeadBoo;
	private bool GetBoo =false;
	private float time_update=0.04f;
	public float yiesec =0;
	// Use this for initialization
	void Start () {
		// The bounds lie 20% beyond each screen edge; the left one is stored in ScreenX.y, so
		// ScreenX holds both.
		ScreenX =Camera.main.ScreenToWorldPoint (new Vector3((Screen.width*1.2f),0,0));		
		ScreenY =Camera.main.ScreenToWorldPoint (new Vector3((Screen.width*-0.2f),0,0));
		ScreenX.y =ScreenY.x;
		// Step size scales with screen width: 1000 pixels gives 0.06 to 0.08 per step.
		x=Random.Range ((Screen.width*0.00006f),(Screen.width*0.00008f));
		if(Random.Range (0,2)==0){
			leftboo=true;
			x *=-1;
			this.transform.eulerAngles =new Vector3(0,180,0);
		}
	}
	
	// Update is called once per frame
	void Update () {
		time_update += Time.deltaTime;
		if( time_update < 0.04f){
			return;
		}
		// Subtracting keeps the leftover time, but a long frame still runs only one step.
		time_update -= 0.04f;
		if (!DeadBoo) {
			float sine=	Mathf.Sin (Time.time *sokudo);
			this.transform.position +=new Vector3(x,sine*y,0);
			this.transform.rotation =Quaternion.Euler(0,this.transform.eulerAngles.y,sine*10);
			if(ScreenX.x <= this.transform.position.x && leftboo ==false){
				leftboo=true;
				x *=-1;
				this.transform.eulerAngles =new Vector3(0,180,0);
			}else if(ScreenX.y >= this.transform.position.x && leftboo ==true){
				leftboo=false;
				x *=-1;
				this.transform.eulerAngles =Vector3.zero;
			}
		} else if (DeadBoo && !GetBoo) {
			this.transform.parent =St._player.transform; 
			this.transform.localPosition =Vector3.zero;
			this.transform.eulerAngles =new Vector3(0,0,Random.Range(88,92));
		}
	}
	void EOffKan (){
		DeadBoo =true;
	}
	public IEnumerator GetKan (){
		this.transform.eulerAngles =new Vector3(this.transform.eulerAngles.x,this.transform.eulerAngles.y,125);
		if (this.gameObject.tag == "Enemy") {
			this.transform.position = new Vector3 (this.transform.position.x, 4.2f, this.transform.position.z);
			yiesec =2;
		}else {
			this.transform.position = new Vector3 (this.transform.position.x, 4.8f, this.transform.position.z);
			yiesec =3;
		}
		GetBoo =true;
		yield return new WaitForSeconds (yiesec);
		
		Destroy (this.gameObject);
	}
}
