/*
 * Drives the round flow: after a short delay at start it shows the score and turns on input and
 * the player script. MissKan and SuccessKan each block repeat calls while they wait, update lives
 * or score, and call KyoutuuuKan to rebuild the stage. KyoutuuuKan destroys the previous stage
 * clone, instantiates StageArr[StageNo] at the origin and forwards the score text to St.Stobj.
 * Once GameEndKan sets St.GameOverMenuBoo, neither outcome coroutine does anything more. The
 * button methods only relay to St._player.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class TimeManager : MonoBehaviour
{
    public player PlayerScript;

    public GameObject EnterButton;

    public GameObject _janken;

    public GameObject ani_goal;

    public GameObject PlayDestroy;

    private int Count;

    private int TimeInt;

    private int StageNo;

    private bool MissBoo;

    private bool SuccessBoo;

    private GameObject clone;

    /// <summary>
    /// Starts at 1, so the first miss ends the game.
    /// </summary>
    private int live = 1;

    public GameObject[] StageArr = new GameObject[15];

    private float StageSpeed;

    public virtual void Start()
    {
        StartCoroutine(GameStartSetKan());
    }

    public virtual IEnumerator GameStartSetKan()
    {
        yield return new WaitForSeconds(0.1f);
        if (St.Languag)
            St.Ltext = St.St_ScoreInt + "回";
        else
            St.Ltext = St.St_ScoreInt.ToString();
        St.Stobj.SendMessage("ScoreKan", St.Ltext, SendMessageOptions.DontRequireReceiver);
        EnterButton.SetActiveRecursively(true);
        PlayerScript.enabled = true;
        UnityEngine.Object.Destroy(PlayDestroy);
    }

    public virtual IEnumerator GameEndKan()
    {
        if (!St.GameOverMenuBoo)
        {
            St.GameOverMenuBoo = true;
            yield return new WaitForSeconds(0.1f);
            St.Stobj.SendMessage("gameover_comp2", SendMessageOptions.DontRequireReceiver);
            _janken.SetActiveRecursively(false);
        }
    }

    public virtual IEnumerator MissKan()
    {
        if (!St.GameOverMenuBoo && !MissBoo)
        {
            // Set before the two-second wait so that a second miss during it is ignored, and
            // cleared again before the outcome is decided.
            MissBoo = true;
            St.PlayerStopBoo = true;
            St.Stobj.SendMessage("missOnKan", SendMessageOptions.DontRequireReceiver);
            live--;
            St.Stobj.SendMessage("LivesKan", live, SendMessageOptions.DontRequireReceiver);
            yield return new WaitForSeconds(2);
            MissBoo = false;
            // At zero lives GameEndKan is requested by message rather than called directly;
            // otherwise the same stage is rebuilt.
            if (live == 0)
                St.Stobj.SendMessage("GameEndKan", SendMessageOptions.DontRequireReceiver);
            else
                KyoutuuuKan();
        }
    }

    public virtual IEnumerator SuccessKan()
    {
        if (!St.GameOverMenuBoo && !SuccessBoo)
        {
            SuccessBoo = true;
            St.PlayerStopBoo = true;
            St.Stobj.SendMessage("succesOnKan", SendMessageOptions.DontRequireReceiver);
            St.St_ScoreInt += 1;
            StageNo++;
            // StageNo stops at the last index: with 15 stages, reaching 14 keeps it at 14, and
            // each later success adds 0.5 to StageSpeed instead.
            if (StageNo >= StageArr.Length - 1)
            {
                StageNo = StageArr.Length - 1;
                StageSpeed += 0.5f;
            }
            yield return new WaitForSeconds(3);
            SuccessBoo = false;
            KyoutuuuKan();
            if (St.Languag)
                St.Ltext = "Level." + (St.St_ScoreInt + 1);
            else
                St.Ltext = "Level." + (St.St_ScoreInt + 1);
            St.Stobj.SendMessage("InfoNguiKan", St.Ltext, SendMessageOptions.DontRequireReceiver);
        }
    }

    public virtual void KyoutuuuKan()
    {
        St.PlayerStopBoo = false;
        UnityEngine.Object.Destroy(clone);
        clone = (GameObject)UnityEngine.Object.Instantiate(StageArr[StageNo], Vector3.zero, transform.rotation);
        if (St.Languag)
            St.Ltext = St.St_ScoreInt * 100 + "回";
        else
            St.Ltext = (St.St_ScoreInt * 100).ToString();
        St.Stobj.SendMessage("ScoreKan", St.Ltext, SendMessageOptions.DontRequireReceiver);
        St._player.SendMessage("PmissKan", SendMessageOptions.DontRequireReceiver);
        SenroKan();
    }

    public virtual void EnterButtonKan()
    {
        St._player.SendMessage("PEnterButtonKan", SendMessageOptions.DontRequireReceiver);
    }

    public virtual void DownButtonKan()
    {
        St._player.SendMessage("PDownButtonKan", SendMessageOptions.DontRequireReceiver);
    }

    public virtual void PressButtonKan()
    {
        St._player.SendMessage("PPressButtonKan", SendMessageOptions.DontRequireReceiver);
    }

    public virtual void SenroKan()
    {
    }

    public virtual void Main()
    {
    }
}
