// Ad service stand-in: no ads and no network; it keeps only whether the ad is shown.
using UnityEngine;

public class AdMobManager
{
	public static AdMobManager instance = new AdMobManager();
	public bool shown;
	public int refreshes;
	public void show() { shown = true; }
	public void hide() { shown = false; }
	public void refresh() { refreshes++; }
}
