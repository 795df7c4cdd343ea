/*
 * When clicked, sends BuyNoKan to menu_ngui.Stobj; nothing fails if no object receives it.
 */
using System;
using UnityEngine;

[Serializable]
public class No : MonoBehaviour
{
    public virtual void OnClick()
    {
        menu_ngui.Stobj.SendMessage("BuyNoKan", SendMessageOptions.DontRequireReceiver);
    }

    public virtual void Main()
    {
    }
}
