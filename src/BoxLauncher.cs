/*
 * Waits for a trigger collider to arm it, then gives box one upward push of speed on the next
 * frame and disarms again.
 */
using System;
using UnityEngine;

[Serializable]
public class BoxLauncher : MonoBehaviour
{
    public GameObject box;
    public int speed;
    private int stop;

    public BoxLauncher()
    {
        this.speed = 1;
        this.stop = 1;
    }

    public virtual void Start() { }

    public virtual void Update()
    {
        if (this.stop == 0)
        {
            this.box.GetComponent<Rigidbody>().AddForce(Vector3.up * this.speed);
            this.stop = 1;
        }
    }

    public virtual void OnTriggerEnter(Collider col)
    {
        // stop takes whatever Consume returns; only 0 arms the push, and any other value keeps it
        // waiting.
        trigger trigger = (trigger) col.GetComponent(typeof(trigger));
        this.stop = trigger.Consume();
    }

    public virtual void Main()
    {
    }
}
