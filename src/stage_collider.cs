/*
 * Shows and hides objects as they enter and leave this trigger. Entering sends visible_on and
 * leaving sends visible_off, each only for the tags listed. The block scripts answer these
 * messages by showing and releasing themselves, or hiding and freezing themselves.
 */
using UnityEngine;

public partial class stage_collider : MonoBehaviour {

	public void OnTriggerEnter(Collider other){
		switch (other.tag) {
		case ("stage" ):
			// SendMessage on the collider reaches every script on that object's GameObject.
			other.SendMessage("visible_on",SendMessageOptions.DontRequireReceiver);
			break;
		case ("rigidbody"):
			other.SendMessage("visible_on",SendMessageOptions.DontRequireReceiver);
			break;
		// push is the tag rigid_exp gives a block while its explosion plays, so such a block still
		// gets these messages.
		case ("push"):
			other.SendMessage("visible_on",SendMessageOptions.DontRequireReceiver);
			break;
		case ("Enemy"):
			other.SendMessage("visible_on",SendMessageOptions.DontRequireReceiver);
			break;
		case ("rigid_zero"):
			other.SendMessage("visible_on",SendMessageOptions.DontRequireReceiver);
			break;
		case ("Yazirusi"):
			other.SendMessage("visible_on",SendMessageOptions.DontRequireReceiver);
			break;
		}
	}
		public void OnTriggerExit(Collider other){
		switch (other.tag) {
		case ("stage" ):
			other.SendMessage("visible_off",SendMessageOptions.DontRequireReceiver);
			break;
		case ("rigidbody" ):
			other.SendMessage("visible_off",SendMessageOptions.DontRequireReceiver);
			break;
		case ("push"):
			other.SendMessage("visible_off",SendMessageOptions.DontRequireReceiver);
			break;
		case ("Enemy"):
			other.SendMessage("visible_off",SendMessageOptions.DontRequireReceiver);
			break;
		case ("rigid_zero"):
			other.SendMessage("visible_off",SendMessageOptions.DontRequireReceiver);
			break;
		// damage appears only on exit, so an object with that tag gets visible_off here but never
		// visible_on.
		case ("damage"):
			other.SendMessage("visible_off",SendMessageOptions.DontRequireReceiver);
			break;
		case ("Yazirusi"):
			other.SendMessage("visible_off",SendMessageOptions.DontRequireReceiver);
			break;
			//ステージに触れたら見える、ステージから出たら見えない
		}
	}
}
