/*
 * Draws a scrolling column of eight text rows near the right edge of the screen, read from a fixed
 * list starting at disp. NextLine moves the column on by one entry. addTime adds to time, which
 * this code stores but does not draw.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
[ExecuteInEditMode]
public class HUD : MonoBehaviour
{
    public GUISkin guiSkin;
    private int disp;
    public int time;

    public HUD()
    {
    }

    public virtual void Update() { }

    public virtual void Awake() { }

    public virtual void OnGUI()
    {
        // Holds twelve entries: eight filler rows followed by four status lines. With disp at 0
        // the first eight rows show; at 4 the column ends with the four status lines.
        object[] lines = new object[12]
        {
            "________________________________________",
            "________________________________________",
            "________________________________________",
            "________________________________________",
            "________________________________________",
            "________________________________________",
            "________________________________________",
            "________________________________________",
            "______________car detected_________________",
            "______________Identifying___________________",
            "______________Identified____________________",
            "______________Non-threat___________________",
        };
        // The skin is set before any label so that every row uses it.
        GUI.skin = this.guiSkin;
        // GUI.Label is called by name through UnityRuntimeServices.Invoke, with the entry passed
        // as an object. Each row sits at 77% of the screen width, and the rows run down from 55%
        // to 90% of the height in steps of 5%.
        UnityRuntimeServices.Invoke(
            typeof(GUI),
            "Label",
            new object[2]
            {
                new Rect(
                    Screen.width * 0.77f,
                    Screen.height * 0.55f,
                    900f,
                    300f
                ),
                lines[this.disp]
            },
            typeof(MonoBehaviour)
        );
        UnityRuntimeServices.Invoke(
            typeof(GUI),
            "Label",
            new object[2]
            {
                new Rect(
                    Screen.width * 0.77f,
                    Screen.height * 0.6f,
                    900f,
                    300f
                ),
                lines[this.disp + 1]
            },
            typeof(MonoBehaviour)
        );
        UnityRuntimeServices.Invoke(
            typeof(GUI),
            "Label",
            new object[2]
            {
                new Rect(
                    Screen.width * 0.77f,
                    Screen.height * 0.65f,
                    900f,
                    300f
                ),
                lines[this.disp + 2]
            },
            typeof(MonoBehaviour)
        );
        UnityRuntimeServices.Invoke(
            typeof(GUI),
            "Label",
            new object[2]
            {
                new Rect(
                    Screen.width * 0.77f,
                    Screen.height * 0.7f,
                    900f,
                    300f
                ),
                lines[this.disp + 3]
            },
            typeof(MonoBehaviour)
        );
        UnityRuntimeServices.Invoke(
            typeof(GUI),
            "Label",
            new object[2]
            {
                new Rect(
                    Screen.width * 0.77f,
                    Screen.height * 0.75f,
                    900f,
                    300f
                ),
                lines[this.disp + 4]
            },
            typeof(MonoBehaviour)
        );
        UnityRuntimeServices.Invoke(
            typeof(GUI),
            "Label",
            new object[2]
            {
                new Rect(
                    Screen.width * 0.77f,
                    Screen.height * 0.8f,
                    900f,
                    300f
                ),
                lines[this.disp + 5]
            },
            typeof(MonoBehaviour)
        );
        UnityRuntimeServices.Invoke(
            typeof(GUI),
            "Label",
            new object[2]
            {
                new Rect(
                    Screen.width * 0.77f,
                    Screen.height * 0.85f,
                    900f,
                    300f
                ),
                lines[this.disp + 6]
            },
            typeof(MonoBehaviour)
        );
        // The last row reads disp+7, the highest index used, so disp must stay between 0 and 4 to
        // keep every row inside the twelve entries.
        UnityRuntimeServices.Invoke(
            typeof(GUI),
            "Label",
            new object[2]
            {
                new Rect(
                    Screen.width * 0.77f,
                    Screen.height * 0.9f,
                    900f,
                    300f
                ),
                lines[this.disp + 7]
            },
            typeof(MonoBehaviour)
        );
    }

    public virtual void NextLine()
    {
        // Each call scrolls by one entry, and four calls from 0 reach the last full window of
        // eight rows.
        this.disp++;
    }

    /// <summary>
    /// Adds A to the time; a checkpoint's Pickup calls it by name on its first touch.
    /// </summary>
    public virtual void addTime(int A)
    {
        // time is only summed here; OnGUI never shows it.
        this.time += A;
    }

    public virtual void Main()
    {
    }
}
