/*
 * Jump pad that plays its animation and a jump sound. A Player entering also gets JumpBoxKan with
 * jumpY, while an object named JumpOk gets only animation and sound.
 */
using UnityEngine;



[System.Serializable]
public class JumpBox : MonoBehaviour {
	public AudioClip jumpBgm;
	public float jumpY = 10.0f;

	public void OnTriggerEnter ( Collider other  ){
		if(other.tag == "Player"){
			animation.Play();
			St.Stobj.SendMessage("OneShotBgm",jumpBgm, SendMessageOptions.DontRequireReceiver);
			St._player.SendMessage("JumpBoxKan",jumpY, SendMessageOptions.DontRequireReceiver);
			
		} else if(other.gameObject.name == "JumpOk"){
			animation.Play();
			St.Stobj.SendMessage("OneShotBgm",jumpBgm, SendMessageOptions.DontRequireReceiver);
		}
	}
}
