/*
 * When a NewMoveChar enters, this stores the result of its shoot() call in trigger. Once trigger
 * is 1, Update pushes box left and/or right, once for each direction whose flag is 1.
 */
using System;
using UnityEngine;

[Serializable]
public class Shoot : MonoBehaviour
{
	public GameObject box;

	public int trigger;

	public int left;

	public int right;

	public int speed;

	public Shoot()
	{
	}

	public virtual void Update()
	{
		if (this.trigger == 1 && left == 1)
		{
			box.rigidbody.AddForce(speed * Vector3.left);
			left = 0;
		}
		if (this.trigger == 1 && right == 1)
		{
			box.rigidbody.AddForce(speed * Vector3.right);
			right = 0;
		}
	}

	public virtual void OnTriggerEnter(Collider col)
	{
		NewMoveChar newMoveChar = (NewMoveChar)col.GetComponent(typeof(NewMoveChar));
		this.trigger = newMoveChar.shoot();
	}
}
