/*
 * Uses the saved TitlePrefs flag, 1 when unset, to choose between the osusume panel and the
 * tutorial with its start button.
 */
using UnityEngine;

public class TitleImg : MonoBehaviour {
	public GameObject osusume;
	public GameObject Tutrial;
	public GameObject StartButton;
	
	// Use this for initialization
	void Start () {
		if(PlayerPrefs.GetInt("TitlePrefs",1)==1){
			osusume.SetActiveRecursively(true);
			Tutrial.SetActiveRecursively(false);
			StartButton.SetActiveRecursively(false);
		}else{
			osusume.SetActiveRecursively(false);
			Tutrial.SetActiveRecursively(true);
			StartButton.SetActiveRecursively(true);
			gameObject.SetActiveRecursively(false);
		}
	}
	
	/// <summary>
	/// A click switches to the tutorial and start button and hides this object. It saves 0, so
	/// later starts skip osusume.
	/// </summary>
	void OnClick () {
		osusume.SetActiveRecursively(false);
		Tutrial.SetActiveRecursively(true);
		StartButton.SetActiveRecursively(true);
		gameObject.SetActiveRecursively(false);
		PlayerPrefs.SetInt("TitlePrefs",0);




	}
}
