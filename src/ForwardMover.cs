/*
 * Slides the object along its own forward axis at moveSpeed units per second, with deltaTime
 * keeping it independent of frame rate.
 */
using System;
using UnityEngine;

[Serializable]
public class ForwardMover : MonoBehaviour
{
    public float moveSpeed;

    public ForwardMover()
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
