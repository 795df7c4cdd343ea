// User-interface kit replacement: the widget, label, sprite and atlas members that the scripts use.
// Nothing is drawn; a click is the host's SendMessage("OnClick") on the widget's object.
using UnityEngine;

public class UIWidget : MonoBehaviour
{
	public Color color = Color.white;
}

public class UILabel : UIWidget
{
	public string text = "";
}

public class UISprite : UIWidget
{
	public UIAtlas atlas;
	public string spriteName = "";
	public float fillAmount = 1;
}

public class UIAtlas : MonoBehaviour { }
