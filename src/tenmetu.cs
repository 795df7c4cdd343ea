/*
 * Toggles the renderer every interval seconds; after endtime it shows the renderer, resets both
 * timers and disables itself. onenabled starts it again, and OnDisable leaves the renderer
 * visible.
 */
using UnityEngine;

public class tenmetu : MonoBehaviour {
	//左右される秒間の時間
	public float interval=1;
	//点滅終わる時間
	public float endtime=1;

	//_endtimeはフレーム更新で常に加算して今何秒たったか見る
	private float _endtime=0.2f;
	//点滅間隔妥当用計算
	private float intervalTime=0.2f;
	// Update is called once per frame
	void Update () {
		_endtime+=Time.deltaTime;
		
		intervalTime+=Time.deltaTime;
		if(intervalTime>=interval){
			intervalTime=0;
			renderer.enabled =!renderer.enabled;
		}
		
		
		// The first run starts both timers at 0.2, so it lasts endtime minus 0.2; later runs start
		// from 0.
		if(endtime <= _endtime){
			renderer.enabled =true;
			_endtime=0;
			intervalTime=0;
			enabled=false;
		}
	}
	void OnDisable () {
		//終わったら表示して終了。
		renderer.enabled =true;
	}
	
	//複数点滅に対応するメソッド
	void onenabled(){
		enabled=true;
	}
}
