/*
 * Keeps its object alive across scene loads. While the Tracker's time is on, n sets the audio
 * pitch to 0 and m sets it back to 1.
 */
using System;
using UnityEngine;

[Serializable]
public class Nokill : MonoBehaviour
{
    public AudioSource A;
    public GameObject track;

    public Nokill()
    {
    }

    public virtual void Awake()
    {
        UnityEngine.Object.DontDestroyOnLoad(base.gameObject);
    }

    public virtual void Update()
    {
        // The object named Tracker is looked up every frame, so it is found again after a new
        // scene loads.
        this.track = GameObject.Find("Tracker");
        Tracker tracker = (Tracker) this.track.GetComponent(typeof(Tracker));
        if (Input.GetKey("n") && (tracker.timeOn == 1))
        {
            this.A.pitch = 0f;
        }
        if (Input.GetKey("m") && (tracker.timeOn == 1))
        {
            this.A.pitch = 1f;
        }
    }

    public virtual void Reset()
    {
        this.A.pitch = 1f;
    }

    public virtual void Main()
    {
    }
}
