/*
 * Moves the object up and down along its own y between bottomPoint and topPoint at speedof units
 * per second. While the Tracker's time is on, n stops it and m restarts it.
 */
using System;
using UnityEngine;

[Serializable]
public class PingPongMover : MonoBehaviour
{
    public float speedof;
    public float bottomPoint;
    public float topPoint;
    private Transform trans;
    private int dir;
    public float moveSpeed;
    public int stop;
    public GameObject Track;

    public PingPongMover()
    {
        this.speedof = 2f;
        this.dir = 1;
    }

    public virtual void Awake()
    {
        this.moveSpeed = this.speedof * Time.deltaTime;
    }

    public virtual void Update()
    {
        Tracker tracker = (Tracker) this.Track.GetComponent(typeof(Tracker));
        // Recomputed every frame from deltaTime, replacing the value set in Awake: speedof 2 with
        // a 0.02 s frame moves 0.04 per frame.
        this.moveSpeed = this.speedof * Time.deltaTime;
        // y is read before the move, so the object can pass a bound by up to two frames of
        // movement before it turns.
        float y = base.transform.localPosition.y;
        if (Input.GetKeyDown("n") && (tracker.timeOn == 1))
        {
            if (this.stop == 0)
            {
                this.stop = 1;
            }
        }
        if (Input.GetKeyDown("m") && (tracker.timeOn == 1))
        {
            if (this.stop == 1)
            {
                this.stop = 0;
            }
        }
        if (this.stop == 0)
        {
            base.transform.Translate(0f, this.moveSpeed * this.dir, 0f);
            if (y >= this.topPoint)
            {
                this.dir = -1;
            }
            if (y <= this.bottomPoint)
            {
                this.dir = 1;
            }
        }
    }

    public virtual void Main()
    {
    }
}
