/*
 * Serializable pair of 2D minimum and maximum coordinates, both zero until assigned.
 */
using System;
using UnityEngine;
 
// プレーヤーの移動範囲
[System.Serializable]
public class Boundary
{
    public Vector2 min = Vector2.zero;    // 座標の最小値
    public Vector2 max = Vector2.zero;    // 座標の最大値
}
