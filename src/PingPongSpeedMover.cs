/*
 * Bounces the object along its own y between bottomPoint and topPoint, rising at speedof and
 * falling testNums times faster. While the Tracker's time is on, n freezes it and m releases it.
 */
using System;
using UnityEngine;

[Serializable]
public class PingPongSpeedMover : MonoBehaviour
{
    public float speedof;
    public float bottomPoint;
    public float topPoint;
    private Transform trans;
    private int dir;
    public float moveSpeed;
    private int speedfactor;
    public int testNums;
    private int freeze;
    public GameObject Track;

    public PingPongSpeedMover()
    {
        this.speedof = 2f;
        this.dir = 1;
        this.speedfactor = 1;
        this.testNums = 10;
    }

    public virtual void Awake()
    {
        this.moveSpeed = this.speedof * Time.deltaTime;
    }

    public virtual void Update()
    {
        Tracker tracker = (Tracker) this.Track.GetComponent(typeof(Tracker));
        // With speedof 2 and testNums 10, the object rises at 2 units per second and falls at 20.
        this.moveSpeed = this.speedof * Time.deltaTime * this.speedfactor;
        // y is read before the move, so a bound can be passed by up to two frames of movement.
        float y = base.transform.localPosition.y;
        if (Input.GetKeyDown("n") && (tracker.timeOn == 1))
        {
            if (this.freeze == 0)
            {
                this.freeze = 1;
            }
        }
        if (Input.GetKeyDown("m") && (tracker.timeOn == 1))
        {
            if (this.freeze == 1)
            {
                this.freeze = 0;
            }
        }
        if (this.freeze == 0)
        {
            base.transform.Translate(0f, this.moveSpeed * this.dir, 0f);
            if (y >= this.topPoint)
            {
                this.dir = -1;
                // The faster speed is set at the top and cleared at the bottom, so the factor
                // holds for the whole way down.
                this.speedfactor = this.testNums;
            }
            if (y <= this.bottomPoint)
            {
                this.dir = 1;
                this.speedfactor = 1;
            }
        }
    }

    public virtual void Main()
    {
    }
}
