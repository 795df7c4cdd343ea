/*
 * Clicking sends BuyYesKan to menu_ngui.Stobj. GoldFound and NoGoldFound switch the collider on or
 * off and set the background to full or quarter alpha.
 */
using System;
using UnityEngine;

[Serializable]
public class Yes : MonoBehaviour
{
    public UIWidget YesBackGround;

    private Color c;

    public virtual void OnClick()
    {
        menu_ngui.Stobj.SendMessage("BuyYesKan", SendMessageOptions.DontRequireReceiver);
    }

    public virtual void GoldFound()
    {
        collider.enabled = true;
        c = YesBackGround.color;
        c.a = 1f;
        YesBackGround.color = c;
    }

    public virtual void NoGoldFound()
    {
        // Without the collider, clicks no longer reach OnClick, so no purchase message is sent.
        collider.enabled = false;
        c = YesBackGround.color;
        c.a = 0.25f;
        YesBackGround.color = c;
    }

    public virtual void Main()
    {
    }
}
