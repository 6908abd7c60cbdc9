/*
 * Update schedules this object's destruction after decayRate seconds. Consume destroys it at once
 * and returns 0.
 */
using System;
using UnityEngine;

[Serializable]
public class trigger : MonoBehaviour
{
	public int decayRate;

	public trigger()
	{
	}

	public virtual void Update()
	{
		UnityEngine.Object.Destroy(gameObject, decayRate);
	}

	public virtual int Consume()
	{
		UnityEngine.Object.Destroy(gameObject);
		return 0;
	}
}
