/*
 * Debug builds load scene_name directly. Other builds load it asynchronously with activation held
 * back, and Update lets it switch once progress reaches 0.9; plogress_obj, if set, grows as a bar.
 */
using UnityEngine;

public class loading_auto : MonoBehaviour {
	private float Max;
	
	private AsyncOperation ao;
	
	private float Min;
	public string scene_name;
	public GameObject plogress_obj;
	private bool plogress;
	private bool up_start;
	// Use this for initialization
	void Start () {
		Time.timeScale=1;
		if(Debug.isDebugBuild){
			//デバック版だったら普通に読み込みます
			Application.LoadLevel(scene_name);
		}else{

			//プログレスバーが入って無かったら
			if(plogress_obj == null){
				//指定されたシーンの読み込みを開始
				ao = Application.LoadLevelAsync(scene_name);
				//プライオリティを上げる
				ao.priority = 0;
				// シーンの読み込みが終わっても、スイッチは行なわないように設定
				ao.allowSceneActivation = false;
				//アップデートを起動
				up_start=true;
			}else{


				// The bar's own starting width becomes Max, and a tenth of it becomes Min.
				Max=plogress_obj.transform.localScale.x;
				Min=(plogress_obj.transform.localScale.x * 0.1f);
				
				
				plogress_obj.transform.localScale=new Vector3(Min,plogress_obj.transform.localScale.y,plogress_obj.transform.localScale.z);
				
				
				//指定されたシーンの読み込みを開始
				ao = Application.LoadLevelAsync(scene_name);
				//プライオリティを上げる
				ao.priority = 0;
				// シーンの読み込みが終わっても、スイッチは行なわないように設定
				ao.allowSceneActivation = false;
				//プログレスバーを有効化
				plogress =true;
				//アップデートを起動
				up_start=true;
			
			}
		}
		
		
		
	}
	void Update () {
		if(up_start == true){
			if(plogress==true){
				// Width is Max times progress plus Min: with Max 10 and progress 0.5 it is 6, and
				// at 0.9 it reaches 10.
				plogress_obj.transform.localScale=new Vector3(Max*ao.progress + Min ,plogress_obj.transform.localScale.y,plogress_obj.transform.localScale.z);
				
				
			}
			
			//読み込み率が90%を超えたらスイッチを押していいよ命令を送る
			if(ao.progress >= 0.9f){
				// Unity holds async progress at 0.9 until activation is allowed, so this check
				// lets the switch happen.
				ao.allowSceneActivation = true;
			}
		}
		
	}
}
