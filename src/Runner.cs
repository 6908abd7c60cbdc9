/*
 * Moves a rigidbody back and forth along local x, pushing it right once it is below leftPoint and
 * left once it is above rightPoint.
 */
using System;
using UnityEngine;

[Serializable]
public class Runner : MonoBehaviour
{
	public int speed;

	public float leftPoint;

	public float rightPoint;

	public float pole;

	public int left;

	public int right;

	public Runner()
	{
		right = 1;
	}

	public virtual void Awake()
	{
	}

	public virtual void Update()
	{
		pole = transform.localPosition.x;
		if (pole < leftPoint)
			runRight();
		if (pole > rightPoint)
			runLeft();
	}

	public virtual void runLeft()
	{
		Vector3 velocity = rigidbody.velocity;
		// This runs every frame while the body is out of range, so each frame it resets the x
		// velocity and applies a fresh push. The y and z velocities are kept.
		velocity.x = 0;
		rigidbody.velocity = velocity;
		rigidbody.AddForce(speed * Vector3.left);
	}

	public virtual void runRight()
	{
		Vector3 velocity = rigidbody.velocity;
		velocity.x = 0;
		rigidbody.velocity = velocity;
		rigidbody.AddForce(speed * Vector3.right);
	}
}
