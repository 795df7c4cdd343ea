/*
 * Fades a UIWidget from opaque to transparent. After delay seconds, it lowers alpha by speed every
 * 0.02 seconds until alpha reaches 0, then stops. Enabling the component again restarts the wait
 * and resets alpha to 1. With the defaults, 100 steps of 0.01 take about 2 seconds after a
 * 2-second delay.
 */
using System;
using UnityEngine;

[Serializable]
public class Neo_NguiAlpha0 : MonoBehaviour
{
    private float flom;

    public float speed;

    public float delay;

    private float alp;

    private float time_update2;

    private bool scriptBoo;

    private UIWidget w;

    private Color c;

    private float time_update;

    public Neo_NguiAlpha0()
    {
        flom = 1f;
        speed = 0.01f;
        delay = 2f;
        time_update = 0.02f;
    }

    public virtual void OnEnable()
    {
        scriptBoo = false;
        time_update2 = 0;
        time_update = 0;
        alp = flom;
        // OnEnable runs before Start, so on first enable w is still unset. The widget update is
        // tried, any exception is ignored, and Start applies the alpha afterwards.
        try
        {
            c.a = alp;
            w.color = c;
        }
        catch (Exception)
        {
        }
    }

    public virtual void Start()
    {
        w = (UIWidget)GetComponent(typeof(UIWidget));
        c = w.color;
        alp = flom;
        c.a = alp;
        w.color = c;
    }

    public virtual void Update()
    {
        if (!scriptBoo)
        {
            time_update2 += Time.deltaTime;
            if (time_update2 >= delay)
            {
                // The step timer only advances once the delay has passed, so the fade steps start
                // counting from zero after the wait.
                time_update += Time.deltaTime;
                if (time_update >= 0.02f)
                {
                    time_update -= 0.02f;
                }
                else
                {
                    return;
                }

                alp -= speed;
                c.a = alp;
                w.color = c;
                // Alpha can end up to one step below 0 when speed doesn't divide the starting
                // alpha evenly.
                if (alp <= 0)
                {
                    scriptBoo = true;
                }
            }
        }
    }

    public virtual void Main()
    {
    }
}
