/*
 * Draws three full-width buttons, each 100 pixels tall and stacked at y 0, 100 and 200, that hide,
 * show and refresh the ad through AdMobManager.instance.
 */
using System;
using UnityEngine;
[Serializable]
public class Sample : UnityEngine.MonoBehaviour
{
	public virtual void OnGUI()
	{
		int row = 0;
		if (GUI.Button(new Rect(0, row++ * 100, Screen.width, 100), "Hide Ad"))
		{
			AdMobManager.instance.hide();
		}
		if (GUI.Button(new Rect(0, row++ * 100, Screen.width, 100), "Show Ad"))
		{
			AdMobManager.instance.show();
		}
		if (GUI.Button(new Rect(0, row++ * 100, Screen.width, 100), "Refresh Ad"))
		{
			AdMobManager.instance.refresh();
		}
	}
}
