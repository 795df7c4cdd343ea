/*
 * Shows the Japanese tutorial sprite on Japanese systems and the _eu sprite on all others.
 */
using System;
using UnityEngine;

[Serializable]
public class TutorialImg : MonoBehaviour
{
    public UISprite MySprite;

    public virtual void Start()
    {
        if (Application.systemLanguage.ToString() == "Japanese")
            MySprite.spriteName = "TutorialImg";
        else
            MySprite.spriteName = "TutorialImg_eu";
    }

    public virtual void Main()
    {
    }
}
