/*
 * Picks the logo sprite from the device's system language, comparing the enum's name as a string.
 */
using System;
using UnityEngine;

[Serializable]
public class TitleLogo : MonoBehaviour
{
    public UISprite MySprite;

    public virtual void Start()
    {
        // Any language other than Japanese, Korean and Chinese falls back to the _eu sprite.
        if (Application.systemLanguage.ToString() == "Japanese")
            MySprite.spriteName = "LogoImg_jp";
        else if (Application.systemLanguage.ToString() == "Korean")
            MySprite.spriteName = "LogoImg_ko";
        else if (Application.systemLanguage.ToString() == "Chinese")
            MySprite.spriteName = "LogoImg_ch";
        else
            MySprite.spriteName = "LogoImg_eu";
    }

    public virtual void Main()
    {
    }
}
