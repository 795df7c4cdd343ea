/*
 * On click, builds a tweet intent URL that carries St.St_ScoreInt and a site link, in Japanese or
 * English by system language, and opens it.
 */
using System;
using UnityEngine;

[Serializable]
public class TwtterScore : MonoBehaviour
{
    public virtual void OnClick()
    {
        string twSetStr = "https://twitter.com/intent/tweet?&text={0}";
        string siteURLBJ;
        // The message is URL-escaped before it goes into the text parameter, so its spaces and
        // newline survive.
        if (Application.systemLanguage.ToString() == "Japanese")
            siteURLBJ = string.Format(twSetStr, WWW.EscapeURL("脳トレ卓球 Score : " + St.St_ScoreInt.ToString() + "\nhttp://pingpong.example/PingPong/"));
        else
            siteURLBJ = string.Format(twSetStr, WWW.EscapeURL("Play ping-pong for mind-training Score : " + St.St_ScoreInt.ToString() + "\nhttp://pingpong.example/PingPong/"));
        Application.OpenURL(siteURLBJ);
    }

    public virtual void Main()
    {
    }
}
