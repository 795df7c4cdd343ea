/*
 * Counts down a 30-second limit on an NGUI label. It starts stopped and runs after TimeStartKan.
 * When time runs out it shows zero, disables itself and sends GameEndKan to St.Stobj.
 * ReStartWatchKan re-enables it with zero elapsed time.
 */
using System;
using UnityEngine;

[Serializable]
public class TimeWatch : MonoBehaviour
{
    private bool TimeStopBoo;

    private float time_update = 0.02f;

    private float TimeLimit = 30;

    public UILabel TimeGui;

    public virtual void Update()
    {
        if (!TimeStopBoo)
        {
            time_update += Time.deltaTime;
            // Elapsed time is floored to hundredths first. Example: 12.345 elapsed displays 30 -
            // 12.34, about 17.66.
            TimeGui.text = "Time " + (TimeLimit - Mathf.Floor(time_update * 100) / 100);
            if (time_update >= TimeLimit)
            {
                TimeGui.text = "Time 0";
                enabled = false;
                St.Stobj.SendMessage("GameEndKan", SendMessageOptions.DontRequireReceiver);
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
        // Lowering elapsed time gives i extra seconds. It can go negative, so the display can
        // exceed 30.
        time_update -= i;
    }

    public virtual void Main()
    {
    }
}
