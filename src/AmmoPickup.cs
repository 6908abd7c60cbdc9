/*
 * Tops up the ammo of whatever enters this trigger. The count is raised to AmmoAmount when it is
 * lower and left as it is otherwise, so this pickup never lowers ammo.
 */
using System;
using UnityEngine;

[Serializable]
public class AmmoPickup : MonoBehaviour
{
    public int AmmoAmount;

    public AmmoPickup()
    {
        this.AmmoAmount = 1;
    }

    public virtual void Update()
    {
    }

    public virtual void OnTriggerEnter(Collider col)
    {
        NewMoveChar newMoveChar = (NewMoveChar) col.GetComponent(typeof(NewMoveChar));
        if (newMoveChar.ammo < this.AmmoAmount)
        {
            newMoveChar.SetAmmo(this.AmmoAmount);
        }
    }

    public virtual void Main()
    {
    }
}
