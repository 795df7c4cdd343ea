/*
 * Declares an empty serializable component with no fields or behaviour of its own.
 */
using System;
using UnityEngine;
[Serializable]
public class BigEnemy1 : UnityEngine.MonoBehaviour
{
}
