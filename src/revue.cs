/*
 * Counts launches in RevieStartCount and shows a review prompt from the third launch on while
 * RevieCount is not above 0; otherwise it hides itself.
 */
using UnityEngine;

public class revue : MonoBehaviour {
	public UISprite revie;
	public UISprite revieYes;

	// Use this for initialization
	void Start () {

		int startCount=0;


		startCount=PlayerPrefs.GetInt("RevieStartCount");
		startCount+=1;
		PlayerPrefs.SetInt("RevieStartCount",startCount);

		// Each else binds to the nearest if. Non-Japanese systems get the _eu sprites, and a
		// RevieCount above 0 or fewer than three starts hides the object.
		if(PlayerPrefs.GetInt("RevieStartCount")>= 3)if(PlayerPrefs.GetInt("RevieCount") <= 0)if(Application.systemLanguage.ToString() == "Japanese"){
				revie.spriteName="review";

			if( PlayerPrefs.GetInt("device") ==1)
				revieYes.spriteName="reviewYesA";
			else if( PlayerPrefs.GetInt("device") ==2)
				revieYes.spriteName="reviewYes";

		}else{
			revie.spriteName="review_eu";
			if( PlayerPrefs.GetInt("device") ==1)
				revieYes.spriteName="reviewYesA_eu";
			else if( PlayerPrefs.GetInt("device") ==2)
				revieYes.spriteName="reviewYes_eu";
		}else{


				gameObject.SetActiveRecursively(false);
		}
		else{

			gameObject.SetActiveRecursively(false);
		}

		
	}
	
}
