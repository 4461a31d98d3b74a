/*
 * Lists every quality level from QualitySettings as a column of buttons. Clicking one switches to
 * that level by its index and also applies expensive changes such as anti-aliasing.
 */
using System;
using UnityEngine;

[Serializable]
public class MoreOptions : MonoBehaviour
{
    public MoreOptions()
    {
    }

    public virtual void OnGUI()
    {
        string[] names = QualitySettings.names;
        GUILayout.BeginVertical();
        for (int i = 0; i < names.Length; i++)
        {
            if (GUILayout.Button(names[i]))
            {
                QualitySettings.SetQualityLevel(i, true);
            }
        }

        GUILayout.EndVertical();
    }

    public virtual void Main()
    {
    }
}
