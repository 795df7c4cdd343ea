/*
 * A click sends "TutoClick" to TutoFlag, ignoring a missing receiver.
 */
using UnityEngine;

[System.Serializable] public
class TutoButton : MonoBehaviour {

	public GameObject TutoFlag;

	public virtual void  OnClick (){	TutoFlag.SendMessage("TutoClick", SendMessageOptions.DontRequireReceiver); }
}
