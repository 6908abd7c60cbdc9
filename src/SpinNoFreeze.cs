using System;
using UnityEngine;

[Serializable]
public class SpinNoFreeze : MonoBehaviour
{
	public float speed;

	public SpinNoFreeze()
	{
		speed = System.Convert.ToSingle(2);
	}

	public virtual void Update()
	{
		// Spins speed degrees per frame about local z. It ignores time stop.
		transform.Rotate((float)0, (float)0, speed);
	}
}
