/*
 * Spins the object about z by speed degrees every frame and has no time-stop control.
 */
using System;
using UnityEngine;

[Serializable]
public class SpinNoFreeze : MonoBehaviour
{
	public float speed;

	public SpinNoFreeze()
	{
		speed = 2f;
	}

	public virtual void Update()
	{
		transform.Rotate(0f, 0f, speed);
	}
}
