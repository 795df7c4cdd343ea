/*
 * Pans the camera from its current spot to a goal object's position, waits, and pans back, with
 * the follow script off for the whole trip. anStart records both positions and starts the move.
 * Update steps toward the goal and then hands off to Uturn, which after TurnInterval sets turnBoo
 * so that Update steps back. St.Stobj gets MoveStopKan with true at the start and false on return,
 * and the return object gets a message when the turn begins and when it ends.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using Object = UnityEngine.Object;

[System.Serializable]

public class CameraMoveTurn : MonoBehaviour {
        public GameObject CameraMoveTurnReturn;
        public GameObject Kamera;
        public GameObject GoalObj;
		public SmoothFollow2D SmoothFollow2D;
        public float speed = 0.1f;
private float _speed;
        public float TurnInterval = 3;
        private bool turnBoo = false;
        private Vector3 StartPosi;
        private Vector3 GoalPosi;
        private Vector3 dir;
        
                public void Start () {
        }
public IEnumerator anStart(){
		enabled = true;
	_speed = speed;
                StartPosi = Kamera.transform.position;
                // The goal position is copied before the goal object is destroyed, so later frames
                // never read the destroyed object.
                GoalPosi = GoalObj.transform.position;
                SmoothFollow2D.enabled = false;
        Destroy(GoalObj);

        yield return new WaitForSeconds(0.1f);

        St.Stobj.SendMessage ("MoveStopKan",true,SendMessageOptions.DontRequireReceiver);
}
        
public void Update () {
        if(turnBoo==false){
                        dir = (GoalPosi-Kamera.transform.position).normalized;
            // Steps are per frame and not scaled by time: at speed 0.1, a goal 10 units away comes
            // within 1.5 after about 85 frames.
            Kamera.transform.position += dir * speed;
        if(Vector3.Distance(GoalPosi,Kamera.transform.position) < 1.5f){
                speed = 0;
                                // The coroutine keeps running even though the component is
                                // disabled on the next line, and it re-enables the component after
                                // the wait.
                                StartCoroutine("Uturn");
                enabled = false;
                }
    }else{
                        dir = (StartPosi - Kamera.transform.position).normalized;
                        Kamera.transform.position += dir * speed;
        if(Vector3.Distance(StartPosi,Kamera.transform.position) < 0.3f){
                // Snaps exactly onto the start point, since the steps stop up to 0.3 short of it.
                Kamera.transform.position = StartPosi;
                                speed = 0;
                                SmoothFollow2D.enabled = true;

                        St.Stobj.SendMessage ("MoveStopKan",false,SendMessageOptions.DontRequireReceiver);
                                CameraMoveTurnReturn.SendMessage("CameraMoveTurnReturnComp",SendMessageOptions.DontRequireReceiver);
                                enabled = false;
        }
    }
}

public IEnumerator Uturn(){
        CameraMoveTurnReturn.SendMessage("CameraMoveTurnReturn",SendMessageOptions.DontRequireReceiver);
         yield return new WaitForSeconds (TurnInterval);
                enabled = true;
                turnBoo = true;
                                speed = _speed;
        }
}
