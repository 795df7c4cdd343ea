/*
 * Tries to show an AdMob ad on start and on click and ignores any exception. A click activates
 * GameStartObj, sends EnterBgmKan to BgmObj and destroys destroyObj.
 */
using UnityEngine;

public class _Tst : MonoBehaviour {
	public GameObject destroyObj;
	public GameObject GameStartObj;
	public GameObject BgmObj;

	public static bool  TutorialOn;
	
	// Use this for initialization
	void Start () {

		try{
			AdMobManager.instance.show();
		}catch(System.Exception){
			
		}
		GameStartObj.SetActiveRecursively(false);
	
	}

	void OnClick () {

		try{
			AdMobManager.instance.show();
		}catch(System.Exception){
			
		}
		GameStartObj.SetActiveRecursively(true);
		BgmObj.SendMessage("EnterBgmKan",SendMessageOptions.DontRequireReceiver);
		Destroy(destroyObj);

	
	}
}
