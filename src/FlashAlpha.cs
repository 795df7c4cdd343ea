/*
 * Fades a UIWidget's alpha, stepping it down from flom by speed every 0.02 seconds until it
 * reaches zero or below, then deactivates this object and all its children.
 */
using UnityEngine;
///この関数でUIのtweenAlphaの動きをまねっこしています
///子オブジェクトの動きなどをさせるときに、多少自由に動かしたいときは無難かと
[System.Serializable]
public class FlashAlpha : MonoBehaviour
{
    public float flom = 0.6f;//開始α値
    public float to;//終了α値
    public float speed = 0.1f;//速度
    private float alp;//実質α値用変数
    private UIWidget w;//UI用のコンポーネント
    private Color c;
    //フレームレート調整
    private float time_update = 0.02f;//更新用の停止をするための時間

    /// <summary>
    /// Resetting here makes the fade restart from flom each time the object is re-enabled after
    /// being switched off.
    /// </summary>
    void OnEnable()
    {
        alp = flom;//最初は設定した値から
    }

    void Start()
    {
        w = GetComponent("UIWidget") as UIWidget;//コンポーネント設定
        // The colour is cached once, so each step writes back these cached RGB values with only
        // alpha changed.
        c = w.color;//コンポーネント情報取得
    }

    void Update()
    {
        time_update += Time.deltaTime;//フレーム時間を足していきます
        if (time_update >= 0.02f)//もし、0.02秒たったら更新をはじめます
        {
            // Subtracting keeps any leftover time, but a long frame still applies only one step.
            time_update -= 0.02f;//経過時間から0.02秒を引く
            alp -= speed;//アルファ値ーー
            c.a = alp;//コンポーネント情報を書き換え
            w.color = c;//色情報を入れたコンポーネントに入れなおし
            if (alp <= 0)//0以下になったら消す
            {
                gameObject.SetActiveRecursively(false);
            }
        }
    }
}
