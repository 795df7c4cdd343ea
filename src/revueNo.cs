/*
 * A click hides obj and resets RevieStartCount, so the prompt returns three starts later.
 */
using UnityEngine;

public class revueNo : MonoBehaviour {
	public GameObject obj;
	void OnClick () {
		obj.SetActiveRecursively(false);
		PlayerPrefs.SetInt("RevieStartCount",0);
	}


}
