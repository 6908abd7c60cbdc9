/*
 * Holds the shared time-stop flag. timeTurnOn sets timeOn to 1, and nothing in this class resets
 * it.
 */
using System;
using UnityEngine;

[Serializable]
public class Tracker : MonoBehaviour
{
	public int timeOn;

	public Tracker()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void timeTurnOn()
	{
		timeOn = 1;
	}
}
