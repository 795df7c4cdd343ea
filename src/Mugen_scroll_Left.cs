/*
 * Moves this object along x by sokudo in fixed 0.04-second steps while St.MoveStopBoo is false,
 * and puts it back at its start position once its local x reaches goal_pozi.
 */
using UnityEngine;

[System.Serializable]
public class Mugen_scroll_Left : MonoBehaviour
{
	public float goal_pozi = -1.0f;

	public float sokudo = -0.1f;

	private Vector3 StartPosi;

	/// <summary>
	/// Starting at the step size means the first unpaused frame moves at once.
	/// </summary>
	private float time_update = 0.04f;

	public virtual void  Start ()
	{
		StartPosi = transform.position;
	}
	
	public virtual void  Update ()
	{
		if (!St.MoveStopBoo)
		{
			time_update += Time.deltaTime;
			
			if (time_update >= 0.04f)
			{
				// Subtracting rather than zeroing keeps leftover time, so a 0.05 s frame leaves
				// 0.01 s toward the next step; at most one step runs per frame.
				time_update -= 0.04f;
				
				Vector3 position = this.transform.position;
				position.x += sokudo;
				this.transform.position = position;
				
				if (this.transform.localPosition.x <= goal_pozi)
				{
					this.transform.position = StartPosi;
				}
			}
		}
	}
	
	public virtual void  Main (){}
}
