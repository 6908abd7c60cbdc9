/*
 * Acts as the player hub. kill sends the player back to RespawnPoint and plays Death there.
 * Restart, NextLevel and MainMenu load scenes by index, starting from Level. OnGUI draws the ammo
 * count, read from Control's NewMoveChar, and a time-stop status line. Update copies the Tracker's
 * timeOn into time so the HUD can show it.
 */
using System;
using UnityEngine;

[Serializable]
public class Player : MonoBehaviour
{
	public Transform RespawnPoint;

	public GUISkin guiSkin;

	public GameObject Track;

	public GameObject Control;

	public int Level;

	public AudioClip Death;

	public int time;

	public Vector2 ammoPos;

	public Player()
	{
		ammoPos = new Vector2(0f, 0f);
	}

	public virtual void Update()
	{
		Tracker tracker = (Tracker)Track.GetComponent(typeof(Tracker));
		if (tracker.timeOn == 1)
			time = 1;
		if (tracker.timeOn == 0)
			time = 0;
	}

	public virtual void kill()
	{
		transform.position = RespawnPoint.transform.position;
		AudioSource.PlayClipAtPoint(Death, transform.position);
	}

	public virtual void Restart()
	{
		Application.LoadLevel(Level);
	}

	public virtual void NextLevel()
	{
		Application.LoadLevel(Level + 1);
	}

	public virtual void MainMenu(GameObject A)
	{
		UnityEngine.Object.Destroy(A);
		Application.LoadLevel(0);
	}

	public virtual void OnGUI()
	{
		NewMoveChar newMoveChar = (NewMoveChar)Control.GetComponent(typeof(NewMoveChar));
		GUI.skin = guiSkin;
		GUI.Label(new Rect(ammoPos.x, ammoPos.y, 150f, 150f), "ammo: " + newMoveChar.ammo);
		if (time == 1)
			GUI.Label(new Rect(ammoPos.x, ammoPos.y + 20, 150f, 150f), "Time Stop: Active");
		if (time == 0)
			GUI.Label(new Rect(ammoPos.x, ammoPos.y + 20, 150f, 150f), "Time Stop: ??????");
	}
}
