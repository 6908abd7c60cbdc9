/*
 * While Tracker.timeOn is 1, pressing N makes the rigidbody kinematic to freeze it, and pressing M
 * hands it back to physics.
 */
using System;
using UnityEngine;

[Serializable]
public class freezer : MonoBehaviour
{
	public GameObject Track;

	public freezer()
	{
	}

	public virtual void Update()
	{
		Tracker tracker = (Tracker)Track.GetComponent(typeof(Tracker));
		if (Input.GetKeyDown("n") && tracker.timeOn == 1 && !rigidbody.isKinematic)
			rigidbody.isKinematic = true;
		if (Input.GetKeyDown("m") && tracker.timeOn == 1 && rigidbody.isKinematic)
		{
			rigidbody.isKinematic = false;
			// The force here is zero, so it adds no push.
			rigidbody.AddForce(0 * Vector3.up);
		}
	}
}
