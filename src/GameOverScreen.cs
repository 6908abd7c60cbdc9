/*
 * Draws a loss message and a Main Menu button at fixed pixel positions, and clicking the button
 * loads scene index 0. ExecuteInEditMode makes it draw in the editor as well.
 */
using System;
using UnityEngine;

[Serializable]
[ExecuteInEditMode]
public class GameOverScreen : MonoBehaviour
{
    public GUISkin guiSkin;

    public GameOverScreen()
    {
    }

    public virtual void Update() { }

    public virtual void Awake() { }

    public virtual void OnGUI()
    {
        string text = "You Lose!";
        GUI.skin = this.guiSkin;
        GUI.Label(new Rect(420f, 20f, 900f, 300f), text);
        if (
            GUI.Button(
                new Rect(400f, 100f, 200f, 50f),
                "Main Menu"
            )
        )
        {
            Application.LoadLevel(0);
        }
    }

    public virtual void Main()
    {
    }
}
