/*
 * On click, opens the store review page for the platform stored in PlayerPrefs "device" (1 for
 * Google Play, 2 for Apple), sets RevieCount to 1 and hides obj. Any other device value opens
 * nothing but still sets the count and hides obj.
 */
using UnityEngine;
using System;
using Object = UnityEngine.Object;

[System.Serializable]

public class revueYes : MonoBehaviour {

public GameObject obj;

public void OnClick () {
        if (PlayerPrefs.GetInt ("device") == 1) {
		
                Application.OpenURL ("https://play.google.com/store/apps/details?id=YOUR_ANDROID_APP_ID"); //google
        } else if (PlayerPrefs.GetInt ("device") == 2) {
                Application.OpenURL ("itms-apps://itunes.apple.com/WebObjects/MZStore.woa/wa/viewContentsUserReviews?id=YOUR_APPLE_APP_ID&onlyLatestVersion=true&pageNumber=0&sortOrdering=1&type=Purple+Software"); //apple
        }
        PlayerPrefs.SetInt ("RevieCount", 1);
        obj.SetActiveRecursively (false);
}
}
