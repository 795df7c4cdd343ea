/*
 * Removes a stage-select entry whose object name, read as a stage number, is more than one past
 * the saved CompNo. Otherwise it picks the Japanese or the default stage-number sprite.
 */
using UnityEngine;

public partial class stage_del : MonoBehaviour {
	public UILabel label;
	public UISprite splite;
	//ボス用のフラグ
	public bool Boss;
	/// <summary>
	/// With CompNo 3, entries named up to 4 remain and 5 is destroyed; a name that is not a number
	/// makes int.Parse throw.
	/// </summary>
	public void Start(){
		//Transform型だから名前に直すには.gameObjectをつけるのを忘れずに
		//ステージ番号より大きい（数値が大きい）ならDestroy That's死
		if(PlayerPrefs.GetInt("CompNo")+1<int.Parse(transform.gameObject.name))
			Destroy(gameObject);
		//日本語だったら
		else if(Application.systemLanguage.ToString()=="Japanese")
			splite.spriteName="StageNo_ja";
		else
			splite.spriteName="StageNo";
	}
}
