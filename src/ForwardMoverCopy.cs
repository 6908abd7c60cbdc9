/*
 * Moves the same way as ForwardMover: each frame it moves forward along its local z by moveSpeed
 * times the frame time.
 */
using System;
using UnityEngine;

[Serializable]
public class ForwardMoverCopy : MonoBehaviour
{
    public float moveSpeed;

    public ForwardMoverCopy()
    {
        this.moveSpeed = 0.5f;
    }

    public virtual void Update()
    {
        base.transform.Translate(0f, 0f, this.moveSpeed * Time.deltaTime);
    }

    public virtual void Main()
    {
    }
}
