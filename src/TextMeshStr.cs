/*
 * Replaces the text shown by txt with the string passed to TextChangeKan, and leaves ChildTxt
 * alone.
 */
using System;
using UnityEngine;

[Serializable]
public class TextMeshStr : MonoBehaviour
{
    public TextMesh txt;

    public TextMesh ChildTxt;

    public virtual void TextChangeKan(string str)
    {
        txt.text = str;
    }

    public virtual void Main()
    {
    }
}
