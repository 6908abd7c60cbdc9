/*
 * When a collider enters, this pickup gives Amount ammo to that collider's NewMoveChar and then
 * destroys its own GameObject.
 */
using System;
using UnityEngine;

[Serializable]
public class AmmoPickup2 : MonoBehaviour
{
	public int Amount;

	public AmmoPickup2()
	{
		Amount = 1;
	}

	public virtual void Update()
	{
	}

	public virtual void OnTriggerEnter(Collider col)
	{
		NewMoveChar newMoveChar = (NewMoveChar)col.GetComponent(typeof(NewMoveChar));
		newMoveChar.AddAmmo(Amount);
		UnityEngine.Object.Destroy(gameObject);
	}
}
