/*
 * Plays wood_break and turns off the collider when something tagged damage enters, and anime_exit
 * asks St._kamera to wigglee.
 */
using UnityEngine;

public partial class wood_break : MonoBehaviour {

	public void OnTriggerEnter(Collider other){
		switch (other.tag) {
		case("damage"):
			animation.Play ("wood_break");
			collider.enabled=false;
			break;
		}
	}
		public void anime_exit() {
		St._kamera.SendMessage("wigglee", SendMessageOptions.DontRequireReceiver);
	}
}
