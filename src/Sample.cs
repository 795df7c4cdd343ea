using System;
using UnityEngine;
[Serializable]
public class Sample : UnityEngine.MonoBehaviour
{
	public virtual void OnGUI()
	{
		int num = 0;
		float left = 0;
		int num2;
		// Each button gets the next row, so rows sit at y = 0, 100 and 200, each 100 pixels high
		// and full screen width.
		num = (num2 = num) + 1;
		if (GUI.Button(new Rect(left, num2 * 100, Screen.width, 100), "Hide Ad"))
		{
			AdMobManager.instance.hide();
		}
		float left2 = 0;
		num = (num2 = num) + 1;
		if (GUI.Button(new Rect(left2, num2 * 100, Screen.width, 100), "Show Ad"))
		{
			AdMobManager.instance.show();
		}
		float left3 = 0;
		num = (num2 = num) + 1;
		if (GUI.Button(new Rect(left3, num2 * 100, Screen.width, 100), "Refresh Ad"))
		{
			AdMobManager.instance.refresh();
		}
	}
}
