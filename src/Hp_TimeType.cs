/*
 * Runs a timer bar that shrinks its x scale by hpNow/hpMax while hpNow drops by Speed every 0.04
 * seconds. Each frame it also zeroes DestroyObj's rotation. When hpNow falls below zero, it sends
 * BarEndKan to SendObj if assigned and to St._player, then destroys DestroyObj.
 */
using UnityEngine;

//HPバー制御
[System.Serializable]
public class Hp_TimeType : MonoBehaviour
{
    public GameObject SendObj;//送り先オブジェクト
    public GameObject DestroyObj;//このオブジェクト
    public float Speed = 1f;//減りのスピード
    private float hpNow = 100f;//現在の値
    private float hpMax = 100f;//最大時の値

    private float scale;//初期プレハブのサイズ
    private string str;

    //フレームレート調整
    private float time_update = 0.04f;//更新用の停止をするための時間

    void Start()
    {
        // The starting x scale is treated as the full-length bar; since hpNow equals hpMax at
        // start, the width is left unchanged here.
        scale = transform.localScale.x;//持っているスケールサイズを呼ぶ
        float mScale = hpNow / hpMax * scale;//　値／最大値×サイズ
        Vector3 mBarScale;
        mBarScale = transform.localScale;
        mBarScale.x = mScale;
        transform.localScale = mBarScale;//変更したサイズを当てはめる
    }

    void Update()
    {
        // eulerAngles is world rotation, so DestroyObj stays upright even if its parent rotates.
        DestroyObj.transform.eulerAngles = Vector3.zero;
        //回転を０にする

        time_update += Time.deltaTime;//フレーム時間を足していきます
        if (time_update >= 0.04f)//もし、0.04秒たったら減らします
        {
            time_update -= 0.04f;//例　0.08秒から0.04秒を引く
            hpNow -= Speed;//値を減らします
            // Example with Speed 1: after 100 steps (4 s) hpNow is 0 and the width is zero; the
            // next step makes it -1, which ends the bar.
            if (hpNow >= 0)//0未満になったら処理終了
            {
                float mScale = hpNow / hpMax * scale;//　値／最大値×サイズ
                Vector3 mBarScale;
                mBarScale = transform.localScale;
                mBarScale.x = mScale;
                transform.localScale = mBarScale;//変更したサイズを当てはめる
            }
            else
            {
                // SendObj is optional, but St._player is always messaged.
                if (SendObj)
                SendObj.SendMessage("BarEndKan", SendMessageOptions.DontRequireReceiver);//制御するオブジェクトに送信
                St._player.SendMessage("BarEndKan", SendMessageOptions.DontRequireReceiver);//プレイヤーにも送信
                Destroy(DestroyObj);
            }
        }
    }
}
