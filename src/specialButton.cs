/*
 * On click, sends special to the BossFlag object, with no error if nothing receives it.
 */
using UnityEngine;

public partial class specialButton : MonoBehaviour {
	public GameObject BossFlag;
	public void OnClick(){		BossFlag.SendMessage("special",SendMessageOptions.DontRequireReceiver);	}

}
