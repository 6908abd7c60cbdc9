/*
 * Spins the object about z by speed degrees each frame. While Tracker.timeOn is 1, pressing N
 * freezes the spin and pressing M resumes it.
 */
using System;
using UnityEngine;

[Serializable]
public class Spin : MonoBehaviour
{
	public float speed;

	private int freeze;

	public GameObject Track;

	public Spin()
	{
		speed = 2f;
	}

	public virtual void Update()
	{
		Tracker tracker = (Tracker)Track.GetComponent(typeof(Tracker));
		if (freeze == 0)
			transform.Rotate(0f, 0f, speed);
		if (Input.GetKeyDown("n") && tracker.timeOn == 1 && freeze == 0)
			freeze = 1;
		if (Input.GetKeyDown("m") && tracker.timeOn == 1 && freeze == 1)
			freeze = 0;
	}
}
