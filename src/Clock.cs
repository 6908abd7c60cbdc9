/*
 * Turns on the Tracker's time when anything enters this trigger, then destroys its own object so
 * it fires once.
 */
using System;
using UnityEngine;

[Serializable]
public class Clock : MonoBehaviour
{
    public GameObject Track;

    public Clock()
    {
    }

    public virtual void Update()
    {
    }

    public virtual void OnTriggerEnter(Collider col)
    {
        Tracker tracker = (Tracker) this.Track.GetComponent(typeof(Tracker));
        tracker.timeTurnOn();
        UnityEngine.Object.Destroy(base.gameObject);
    }

    public virtual void Main()
    {
    }
}
