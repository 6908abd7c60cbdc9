/*
 * Calls kill on the Player component of any collider that enters this trigger, again on every
 * entry.
 */
using System;
using UnityEngine;

[Serializable]
public class PlayerKiller : MonoBehaviour
{
    public PlayerKiller()
    {
    }

    public virtual void Update() { }

    public virtual void OnTriggerEnter(Collider col)
    {
        Player player = (Player) col.GetComponent(typeof(Player));
        player.kill();
    }

    public virtual void Main()
    {
    }
}
