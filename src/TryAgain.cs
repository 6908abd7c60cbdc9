/*
 * When the player enters, this calls Reset on the Nokill component of BackgroundSound, then
 * Player.Restart reloads scene Level.
 */
using System;
using UnityEngine;

[Serializable]
public class TryAgain : MonoBehaviour
{
	public GameObject des;

	public TryAgain()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void OnTriggerEnter(Collider col)
	{
		Player player = (Player)col.GetComponent(typeof(Player));
		des = GameObject.Find("BackgroundSound");
		Nokill nokill = (Nokill)des.GetComponent(typeof(Nokill));
		nokill.Reset();
		player.Restart();
	}
}
