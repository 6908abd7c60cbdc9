/*
 * Slides the object along local x between bottomPoint and topPoint at moveSpeed1 units per second,
 * reversing at each end. While Tracker.timeOn is 1, pressing N stops the slide and pressing M
 * resumes it.
 */
using System;
using UnityEngine;

[Serializable]
public class patrol : MonoBehaviour
{
	public float moveSpeed1;

	private float moveSpeed;

	private int dir;

	public float bottomPoint;

	public float topPoint;

	public int stop;

	public GameObject Track;

	public patrol()
	{
		this.dir = 1;
	}

	public virtual void Update()
	{
		Tracker tracker = (Tracker)Track.GetComponent(typeof(Tracker));
		moveSpeed = Time.deltaTime * moveSpeed1;
		// x is read before the move, so a reversal takes effect on the following frame.
		float x = transform.localPosition.x;
		if (stop == 0)
			transform.Translate(moveSpeed * dir, 0f, 0f);
		if (x >= topPoint)
			dir = -1;
		if (x <= bottomPoint)
			dir = 1;
		if (Input.GetKeyDown("n") && tracker.timeOn == 1 && stop == 0)
			stop = 1;
		if (Input.GetKeyDown("m") && tracker.timeOn == 1 && stop == 1)
			stop = 0;
	}
}
