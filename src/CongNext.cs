/*
 * Click handler that sends Congratulation to BossFlag.
 */
using UnityEngine;

[System.Serializable]
public class CongNext : MonoBehaviour {
	public GameObject BossFlag;
	public void OnClick(){
		BossFlag.SendMessage("Congratulation", SendMessageOptions.DontRequireReceiver);
	}
}
