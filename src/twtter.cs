/*
 * When clicked, builds a Twitter tweet-intent address with a promotional message picked by system
 * language and opens it with Application.OpenURL.
 */
using UnityEngine;


[System.Serializable]
	public class twtter : MonoBehaviour {

public virtual void OnClick () {
			string url = "https://twitter.com/intent/tweet?&text={0}";
		string s;
			// The message is URL-escaped because it contains spaces, non-ASCII text and a link,
			// and these must fit inside the query string.
			if (Application.systemLanguage.ToString () == "Japanese")
				s = string.Format (url, WWW.EscapeURL ("脳トレ卓球 http://pingpong.example/PingPong/"));
 		else
				s = string.Format (url, WWW.EscapeURL ("Play ping-pong for mind-training http://pingpong.example/PingPong/"));
	    Application.OpenURL (s);

		}


}
