/*
 * On click, sends scroll_nguiOn to menu_ngui.Stobj, the counterpart of scroll_nguiOff.
 */
using UnityEngine;

public partial class stage_select : MonoBehaviour {
	public void OnClick(){
		
		menu_ngui.Stobj.SendMessage("scroll_nguiOn", SendMessageOptions.DontRequireReceiver);
		
	}
}
