/*
 * Every 0.04 seconds, moves point 1 of lineRenderer to HomingObj's current position, so the line's
 * second end follows that object.
 */
using UnityEngine;

[System.Serializable]
public class HomingLine : MonoBehaviour
{
    public GameObject HomingObj;
    public LineRenderer lineRenderer;    //これを宣言しておくと、後から設定を変更出来る。

    /// <summary>
    /// Starting at the interval makes the first Update place the end point at once.
    /// </summary>
    private float time_update = 0.04f; //最初の時間を作る

    void Update()
    {
        time_update += Time.deltaTime;//フレーム時間を足していきます
        if (time_update >= 0.04f)//もし、0.04秒たったら更新をはじめます
        {
            time_update -= 0.04f;//例　0.08秒から0.04秒を引く
         lineRenderer.SetPosition(1, HomingObj.transform.position);
        }
    }
}
