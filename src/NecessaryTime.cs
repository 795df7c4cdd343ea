/*
 * Counts elapsed time as whole seconds into a UILabel, in Japanese or English depending on
 * St.Languag. Start sets the stop flag, so nothing counts until TimeStartKan is called, and
 * TimeStopKan pauses it again. When St.GameOverMenuBoo is set, it writes the final label, stores
 * the floored seconds in St.St_ScoreInt and disables itself. ReStartWatchKan re-enables it and
 * zeroes the count.
 */
using System;
using UnityEngine;

[Serializable]
public class NecessaryTime : MonoBehaviour
{
    private bool TimeStopBoo;

    private float time_update;

    public UILabel TimeGui;

    public NecessaryTime()
    {
        // This doubles as the elapsed-seconds counter, so a fresh count starts at 0.02, not zero.
        time_update = 0.02f;
    }

    public virtual void Update()
    {
        if (!TimeStopBoo)
        {
            if (!St.GameOverMenuBoo)
            {
                time_update += Time.deltaTime;
                if (St.Languag)
                {
                    St.Ltext = "所要時間 : " + Mathf.Floor(time_update) + "秒";
                }
                else
                {
                    St.Ltext = "NecessaryTime : " + Mathf.Floor(time_update) + "sec";
                }

                TimeGui.text = St.Ltext;
            }
            else
            {
                if (St.Languag)
                {
                    St.Ltext = "所要時間 : " + Mathf.Floor(time_update) + "秒";
                }
                else
                {
                    St.Ltext = "NecessaryTime : " + Mathf.Floor(time_update) + "sec";
                }

                TimeGui.text = St.Ltext;
                // The final score is the floored time; for example, 37.8 seconds gives 37.
                St.St_ScoreInt = Mathf.Floor(time_update);
                enabled = false;
            }
        }
    }

    public virtual void Start()
    {
        TimeStopBoo = true;
    }

    public virtual void ReStartWatchKan()
    {
        enabled = true;
        time_update = 0;
    }

    public virtual void TimeStopKan()
    {
        TimeStopBoo = true;
    }

    public virtual void TimeStartKan()
    {
        TimeStopBoo = false;
    }

    public virtual void PlusWatchKan(int i)
    {
        // Takes i seconds off the count. A large i can push it below zero, which then shows as a
        // negative number such as -3.
        time_update -= i;
    }

    public virtual void Main()
    {
    }
}
