/*
 * Holds the player's health, respawn checkpoint and looping audio. Damage that brings health to 0
 * or below calls Kill. Kill moves the object to the checkpoint transform chosen by caseVar and
 * refills health to 100, and Pickup sets caseVar through caseVarChange. Every frame, the engine
 * and turbo sounds are swapped by volume to match the car's turbo state.
 */
using System;
using UnityEngine;

[Serializable]
public class PlayerStatus : MonoBehaviour
{
    public int health;
    public Transform pos0;
    public Transform pos1;
    public Transform pos2;
    public Transform pos3;
    public Transform pos4;
    public Transform pos5;
    public Transform pos6;
    public AudioClip music;
    private AudioSource backgroundMusic;
    public AudioClip carSound;
    private AudioSource CarSound;
    public AudioClip turboSound;
    private AudioSource TurboSound;
    public int caseVar;
    private int win;

    public PlayerStatus()
    {
    }

    public virtual void Awake()
    {
        // Adds three looping sources to this object: music at 0.25, plus engine and turbo sounds
        // that both run. Turbo starts muted, so switching only changes volumes. Each is started
        // here: a source added at run time awoke before its clip was set.
        this.backgroundMusic = (AudioSource)base.gameObject.AddComponent(
            typeof(AudioSource)
        );
        this.backgroundMusic.loop = true;
        this.backgroundMusic.playOnAwake = true;
        this.backgroundMusic.clip = this.music;
        this.backgroundMusic.volume = 0.25f;
        this.backgroundMusic.Play();
        this.CarSound = (AudioSource)base.gameObject.AddComponent(
            typeof(AudioSource)
        );
        this.CarSound.loop = true;
        this.CarSound.playOnAwake = true;
        this.CarSound.clip = this.carSound;
        this.CarSound.volume = 1f;
        this.CarSound.Play();
        this.TurboSound = (AudioSource)base.gameObject.AddComponent(
            typeof(AudioSource)
        );
        this.TurboSound.loop = true;
        this.TurboSound.playOnAwake = true;
        this.TurboSound.clip = this.turboSound;
        this.TurboSound.volume = 0f;
        this.TurboSound.Play();
    }

    public virtual void Update()
    {
        if (Input.GetKeyDown("o"))
        {
            // The o key deals 100 damage, so from full health it forces a respawn: 100 − 100 = 0,
            // which reaches Kill.
            this.ApplyDamage(100);
        }
        // The car is looked up each frame with FindObjectOfType, so whichever NewCarControl is in
        // the scene drives the sound.
        NewCarControl newCarControl = (NewCarControl)UnityEngine.Object.FindObjectOfType(typeof(NewCarControl));
        int turbo = newCarControl.GetTurbo();
        // GetTurbo returns 1 or 0. Turbo mutes the engine loop and raises the turbo loop;
        // otherwise the reverse happens.
        if (turbo == 1)
        {
            this.CarSound.volume = 0f;
            this.TurboSound.volume = 3f;
        }
        else
        {
            this.TurboSound.volume = 0f;
            this.CarSound.volume = 1f;
        }
    }

    public virtual void ApplyDamage(int totalDamage)
    {
        this.health -= totalDamage;
        // Because the test is <=, landing exactly on 0 also counts as dead.
        if (this.health <= 0)
        {
            this.Kill();
        }
    }

    public virtual void caseVarChange(int I)
    {
        UnityEngine.MonoBehaviour.print("test1");
        // caseVar is the respawn index that Kill reads; the prints only log.
        this.caseVar = I;
        UnityEngine.MonoBehaviour.print("test2");
        UnityEngine.MonoBehaviour.print("test3");
    }

    public virtual void Kill()
    {
        UnityEngine.MonoBehaviour.print("You are DEAD!!!");
        // caseVar picks pos0 to pos6. A value outside 0 to 6 matches no case and leaves position
        // and rotation unchanged, though health is still reset.
        switch (this.caseVar)
        {
            case 0:
                base.transform.position = this.pos0.transform.position;
                base.transform.rotation = this.pos0.transform.rotation;
                break;

            case 1:
                base.transform.position = this.pos1.transform.position;
                base.transform.rotation = this.pos1.transform.rotation;
                break;

            case 2:
                base.transform.position = this.pos2.transform.position;
                base.transform.rotation = this.pos2.transform.rotation;
                break;

            case 3:
                base.transform.position = this.pos3.transform.position;
                base.transform.rotation = this.pos3.transform.rotation;
                break;

            case 4:
                base.transform.position = this.pos4.transform.position;
                base.transform.rotation = this.pos4.transform.rotation;
                break;

            case 5:
                base.transform.position = this.pos5.transform.position;
                base.transform.rotation = this.pos5.transform.rotation;
                break;

            case 6:
                base.transform.position = this.pos6.transform.position;
                base.transform.rotation = this.pos6.transform.rotation;
                break;
        }
        // Health is refilled to 100 after every Kill, whatever it was before.
        this.health = 100;
    }

    public virtual void MakeWin(int w)
    {
        // win is only stored here and read back by GetWin.
        this.win = w;
    }

    public virtual int GetWin()
    {
        return this.win;
    }

    public virtual int GetHealth()
    {
        return this.health;
    }

    public virtual void Main()
    {
    }
}
