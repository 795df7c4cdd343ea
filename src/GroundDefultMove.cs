/*
 * Places the object at the world x of 90% of the screen width on start. When it leaves the
 * CameraCllider trigger, it is re-parented to St._kamera, snapped to that x again, given local y
 * DefultY, and DefultMoveKan is sent to its own components, such as Hashigo.
 */
using UnityEngine;

[System.Serializable]
public class GroundDefultMove : MonoBehaviour
{
    public float DefultX;//初期位置での初期配置
    public float DefultY;//初期位置での初期配置
    // Use this for initialization
    void Start()
    {
        Vector3 mPixelPos;
        mPixelPos = Camera.main.ScreenToWorldPoint(new Vector3(Screen.width * 0.9f, transform.position.y, 0));
        Vector3 mPos;
        mPos = transform.position;
        mPos.x = mPixelPos.x;
        ///z軸はいったん固定しましたzの値が合わないと消えるので
        transform.position = mPos;
    }

    void OnTriggerExit(Collider other)
    {
        if (other.tag == "CameraCllider")
        {
            // Parenting comes first so the local y set below is measured in St._kamera's space.
            transform.parent = St._kamera.transform;
            Vector3 mPixelPos;
            mPixelPos = Camera.main.ScreenToWorldPoint(new Vector3(Screen.width * 0.9f, transform.position.y, 0));
            Vector3 mPos;
            mPos = transform.position;
            mPos.x = mPixelPos.x;
            ///z軸はいったん固定しましたzの値が合わないと消えるので
            transform.position = mPos;
            Vector3 DPos;
            DPos = transform.localPosition;
            // Only y is overridden; x keeps the screen-edge snap and z keeps whatever value the
            // snap left.
            DPos.y = DefultY;
            transform.localPosition = DPos;
            // On an object that also has Hashigo, this disables its SuckCllider and
            // PlayerHitCollider.
            SendMessage("DefultMoveKan", SendMessageOptions.DontRequireReceiver);
        }
    }
}
