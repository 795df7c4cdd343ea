/*
 * At start it scales width by hpNow over hpMax and prints the ratio as a percent; with both at 100
 * it keeps the width and prints 100%.
 */
using System;
using UnityEngine;

public class Hp_sample : MonoBehaviour {

    private float hpNow;
    private float hpMax;
    private float scale;
    private String str;

    void Start() {
	    hpNow = 100.0f; // 現在のHP
	    hpMax = 100.0f; // 最大HP
	    scale = transform.localScale.x;
		
	    transform.localScale = new Vector3((hpNow / hpMax) * scale, transform.localScale.y, transform.localScale.z);
		
	    str = (hpNow / hpMax * 100) + "%";
	    print(str);
    }
}
