/*
 * Every 0.3 seconds, refreshes a character menu from PlayerPrefs: four level labels, the total
 * gold, and which of four character entries can be clicked. Each refresh first re-enables and
 * fully shows all four entries. It then dims and disables only the entry that matches the saved
 * CharacterNo, so a change to that value shows on the next refresh.
 */
using System;
using UnityEngine;

[Serializable]
public class MenuNguiUpdate : MonoBehaviour
{
    public UILabel LabelObj0;

    public UILabel LabelObj1;

    public UILabel LabelObj2;

    public UILabel LabelObj3;

    public UILabel TotalGold;

    public UIWidget CharacterItem0;

    public UIWidget CharacterItem1;

    public UIWidget CharacterItem2;

    public UIWidget CharacterItem3;

    /// <summary>
    /// Seconds since the last refresh. It is reset to zero rather than reduced, so leftover time is
    /// dropped.
    /// </summary>
    private float time_interval;

    public virtual void Update()
    {
        time_interval += Time.deltaTime;
        if (time_interval >= 0.3f)
        {
            time_interval = 0;
            // PlayerPrefs.GetInt returns 0 for a missing key, so an unsaved level shows as "Lv.0".
            LabelObj0.text = "Lv." + PlayerPrefs.GetInt("LevelUp0");
            LabelObj1.text = "Lv." + PlayerPrefs.GetInt("LevelUp1");
            LabelObj2.text = "Lv." + PlayerPrefs.GetInt("LevelUp2");
            LabelObj3.text = "Lv." + PlayerPrefs.GetInt("LevelUp3");
            TotalGold.text = PlayerPrefs.GetInt("TotalGold").ToString();
            // The clickable collider is on each widget's parent object, not on the widget itself.
            CharacterItem0.gameObject.transform.parent.gameObject.collider.enabled = true;
            CharacterItem1.gameObject.transform.parent.gameObject.collider.enabled = true;
            CharacterItem2.gameObject.transform.parent.gameObject.collider.enabled = true;
            CharacterItem3.gameObject.transform.parent.gameObject.collider.enabled = true;
            Color color0 = CharacterItem0.color;
            color0.a = 1;
            CharacterItem0.color = color0;
            Color color1 = CharacterItem1.color;
            color1.a = 1;
            CharacterItem1.color = color1;
            Color color2 = CharacterItem2.color;
            color2.a = 1;
            CharacterItem2.color = color2;
            Color color3 = CharacterItem3.color;
            color3.a = 1;
            CharacterItem3.color = color3;
            // A CharacterNo outside 0 to 3 leaves all four entries clickable and opaque.
            int characterNo = PlayerPrefs.GetInt("CharacterNo");
            if (characterNo == 0)
            {
                // The current character can't be picked again: its entry loses its collider and
                // drops to 30% alpha.
                CharacterItem0.gameObject.transform.parent.gameObject.collider.enabled = false;
                Color dimmed = CharacterItem0.color;
                dimmed.a = 0.3f;
                CharacterItem0.color = dimmed;
            }
            else if (characterNo == 1)
            {
                CharacterItem1.gameObject.transform.parent.gameObject.collider.enabled = false;
                Color dimmed = CharacterItem1.color;
                dimmed.a = 0.3f;
                CharacterItem1.color = dimmed;
            }
            else if (characterNo == 2)
            {
                CharacterItem2.gameObject.transform.parent.gameObject.collider.enabled = false;
                Color dimmed = CharacterItem2.color;
                dimmed.a = 0.3f;
                CharacterItem2.color = dimmed;
            }
            else if (characterNo == 3)
            {
                CharacterItem3.gameObject.transform.parent.gameObject.collider.enabled = false;
                Color dimmed = CharacterItem3.color;
                dimmed.a = 0.3f;
                CharacterItem3.color = dimmed;
            }
        }
    }

    public virtual void Main()
    {
    }
}
