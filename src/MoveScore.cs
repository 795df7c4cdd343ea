/*
 * Every half second, turns the absolute height of TargetObj into a whole-metre score and stores it
 * in St.St_ScoreInt. It then sends the score as text to ScoreKan on St.Stobj. For example, y =
 * -12.7 gives 12 and the text "12M".
 */
using System;
using UnityEngine;

[Serializable]
public class MoveScore : MonoBehaviour
{
    public GameObject TargetObj;

    private float Score;

    private float time_update;

    public MoveScore()
    {
        // Starting at the interval makes the first Update publish a score immediately.
        time_update = 0.5f;
    }

    public virtual void Update()
    {
        time_update += Time.deltaTime;
        if (time_update >= 0.5f)
        {
            time_update -= 0.5f;
            Score = Mathf.Abs(TargetObj.transform.position.y);
            St.St_ScoreInt = Mathf.Floor(Score);
            if (St.Languag)
            {
                St.Ltext = St.St_ScoreInt + "M";
            }
            else
            {
                St.Ltext = St.St_ScoreInt + "M";
            }

            St.Stobj.SendMessage("ScoreKan", St.Ltext, SendMessageOptions.DontRequireReceiver);
        }
    }

    public virtual void Main()
    {
    }
}
