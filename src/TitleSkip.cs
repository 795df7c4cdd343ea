/*
 * A click enables the assigned loading_auto component and does nothing else.
 */
using UnityEngine;

[System.Serializable] public
class TitleSkip : MonoBehaviour {

	public loading_auto loading_auto;

	public virtual void  OnClick (){
	this.loading_auto.enabled = true;
	}
}
