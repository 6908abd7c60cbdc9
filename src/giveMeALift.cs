/*
 * When an object with a trigger component enters, this consumes that object. Consume returns 0, so
 * the next Update spawns box once at pos1 and once at pos2.
 */
using System;
using UnityEngine;

[Serializable]
public class giveMeALift : MonoBehaviour
{
	public Transform pos1;

	public Transform pos2;

	public GameObject box;

	/// <summary>
	/// A value of 1 means idle, and 0 requests one spawn.
	/// </summary>
	private int stop;

	public giveMeALift()
	{
		this.stop = 1;
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		if (this.stop == 0)
		{
			Instantiate(box, pos1.transform.position, pos1.transform.rotation);
			Instantiate(box, pos2.transform.position, pos2.transform.rotation);
			this.stop = 1;
		}
	}

	public virtual void OnTriggerEnter(Collider col)
	{
		trigger trigger = (trigger)col.GetComponent(typeof(trigger));
		this.stop = trigger.Consume();
	}
}
