/*
 * At start, sets the ColorGradation animation state to play at 0.15 times its normal speed.
 */
using System;
using UnityEngine;
[Serializable]
public class BackGroundAnime : UnityEngine.MonoBehaviour
{
	private AnimationState state;
	public virtual void Start()
	{
		state = animation["ColorGradation"];
		state.speed = 0.15f;
	}
}
