using System;
using UnityEngine;

[Serializable]
public class ReverseLauncher : MonoBehaviour
{
	public int moveSpeed;

	public int forceMod;

	private int go;

	public ReverseLauncher()
	{
		moveSpeed = System.Convert.ToInt32(5);
		forceMod = System.Convert.ToInt32(10);
		go = System.Convert.ToInt32(1);
	}

	public virtual void Update()
	{
		if (go == 1)
		{
			// Runs on the first frame only: -5 × 10 = -50 force along forward, pushing backward.
			rigidbody.AddForce((float)System.Convert.ToSingle(-moveSpeed) * (float)System.Convert.ToSingle(forceMod) * transform.forward);
			go = 0;
		}
	}
}
