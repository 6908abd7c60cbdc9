/*
 * Calls Kill on the WallDies component of whatever enters this trigger, so only objects carrying
 * WallDies should touch it.
 */
using System;
using UnityEngine;

[Serializable]
public class KillWall : MonoBehaviour
{
    public KillWall()
    {
    }

    public virtual void Update()
    {
    }

    public virtual void OnTriggerEnter(Collider col)
    {
        WallDies wallDies = (WallDies) col.GetComponent(typeof(WallDies));
        wallDies.Kill();
    }

    public virtual void Main()
    {
    }
}
