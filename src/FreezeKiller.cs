/*
 * Kills any Player that enters this trigger unless frozen. While the Tracker's time is on, n
 * freezes it and m unfreezes it; at other times the keys do nothing.
 */
using System;
using UnityEngine;

[Serializable]
public class FreezeKiller : MonoBehaviour
{
    private int freeze;
    public GameObject Track;

    public FreezeKiller()
    {
    }

    public virtual void Update()
    {
        // The Tracker is fetched every frame from Track, which must be assigned.
        Tracker tracker = (Tracker) this.Track.GetComponent(typeof(Tracker));
        if (
            Input.GetKeyDown("n")
            && (tracker.timeOn == 1)
            && (this.freeze == 0)
        )
        {
            this.freeze = 1;
        }
        if (
            Input.GetKeyDown("m")
            && (tracker.timeOn == 1)
            && (this.freeze == 1)
        )
        {
            this.freeze = 0;
        }
    }

    public virtual void OnTriggerEnter(Collider col)
    {
        Player player = (Player) col.GetComponent(typeof(Player));
        if (this.freeze == 0)
        {
            player.kill();
        }
    }

    public virtual void Main()
    {
    }
}
