using UnityEngine;

/// <summary>
/// The menu scene's counterpart of St: the menu buttons reach it through Stobj.
/// </summary>
public class menu_ngui : MonoBehaviour {

	[System.NonSerialized]
	public static GameObject Stobj;

	public GameObject StageScroll;

	public GameObject BuyDialog;

	// Price of one level up, set in the scene.
	public int Price;

	public void scroll_nguiOn () {
		StageScroll.SetActiveRecursively(true);
	}

	public void scroll_nguiOff () {
		StageScroll.SetActiveRecursively(false);
	}

	public void BuyNoKan () {
		BuyDialog.SetActiveRecursively(false);
	}

	// The Yes button is only clickable after GoldFound, so the gold covers the price here.
	public void BuyYesKan () {
		PlayerPrefs.SetInt("TotalGold", PlayerPrefs.GetInt("TotalGold") - Price);
		string key = "LevelUp" + PlayerPrefs.GetInt("CharacterNo");
		PlayerPrefs.SetInt(key, PlayerPrefs.GetInt(key) + 1);
		BuyDialog.SetActiveRecursively(false);
	}

	public void Main () {
		Stobj = this.transform.gameObject;
	}
}
