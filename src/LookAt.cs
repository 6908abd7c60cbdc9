/*
 * Each frame turns this object so its forward axis points at target.
 */
using System;
using UnityEngine;

[Serializable]
public class LookAt : MonoBehaviour
{
    public Transform target;

    public LookAt()
    {
    }

    public virtual void Update()
    {
        base.transform.LookAt(this.target);
    }

    public virtual void Main()
    {
    }
}
