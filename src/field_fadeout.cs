/*
 * Shrinks a UISprite's fillAmount after a delay and deactivates its object once the fill reaches
 * zero.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using Object = UnityEngine.Object;

[System.Serializable]

public class field_fadeout : MonoBehaviour {
        private UISprite sprite;
private float time_update = 0.02f;
        public float delay = 1.0f;
        public float speed = -0.01f;
        private float SpeedD;
        
                public IEnumerator Start () {
	SpeedD = speed;
	// Update stays off, and speed stays zero, until delay seconds have passed.
	speed = 0;
	enabled = false;
            sprite = GetComponent<UISprite>();

            yield return new WaitForSeconds (delay);
	speed = SpeedD;
	enabled = true;
        }
        
        public void Update () {
                time_update += Time.deltaTime;
                // Advances at most one 0.02-second tick per frame; at speed -0.01 a full sprite
                // empties in 100 ticks, about 2 seconds.
                if( time_update < 0.02f ){
                }else{
                        time_update -= 0.02f;
                sprite.fillAmount += speed;
                        if(sprite.fillAmount > 0){
                }else{
                                gameObject.SetActiveRecursively(false);
                        }
                }
        }
}
