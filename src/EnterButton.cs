/*
 * On click, sends EnterButtonKan to St.Stobj, with no error if nothing there handles it.
 */
using UnityEngine;

[System.Serializable]
public class EnterButton : MonoBehaviour
{
    void OnClick()
    {
        St.Stobj.SendMessage("EnterButtonKan", SendMessageOptions.DontRequireReceiver);
    }
}
