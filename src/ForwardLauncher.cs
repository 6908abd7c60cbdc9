/*
 * On the first Update, this pushes the rigidbody once along its forward axis and then stays idle.
 */
using System;
using UnityEngine;

[Serializable]
public class ForwardLauncher : MonoBehaviour
{
	public int moveSpeed;

	public int forceMod;

	private int go;

	public ForwardLauncher()
	{
		moveSpeed = 5;
		forceMod = 10;
		go = 1;
	}

	public virtual void Update()
	{
		if (go == 1)
		{
			// With the defaults the force is 5 × 10 = 50.
			rigidbody.AddForce(moveSpeed * forceMod * transform.forward);
			go = 0;
		}
	}
}
