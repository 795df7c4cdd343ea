/*
 * On click, sends scroll_nguiOff to menu_ngui.Stobj, with no error if nothing there handles it.
 */
using UnityEngine;

public partial class scroll_nguiOff : MonoBehaviour {
	public void OnClick(){
				//ステージセレクトに受け取り
				menu_ngui.Stobj.SendMessage("scroll_nguiOff", SendMessageOptions.DontRequireReceiver);
	}
}
