/*
 * Moves a rigidbody character with the keyboard: a and d slide it along its local z, w and s jump,
 * and e, q, c and z fire projectiles from four spawn points. A collision counter sets grounded,
 * and after a jump, jumping stays blocked until the next collision enter clears nono. Shots share
 * one cooldown and spend ammo. AddAmmo, SetAmmo and ResetAmmo let pickups and other code refill
 * it.
 */
using System;
using UnityEngine;

[Serializable]
public class NewMoveChar : MonoBehaviour
{
    public int moveSpeed;
    public int forcemod;
    public int jumpmod;
    private bool grounded;
    private int state;
    public Transform pos1;
    public Transform pos2;
    public Transform pos3;
    public Transform pos4;
    public GameObject projectile1;
    public GameObject projectile2;
    public GameObject projectile4;
    public float fireRate;
    private float nextFire;
    public int ammostart;
    public int ammo;
    private float SuperMod;
    private int nono;
    private int moveFast;
    private int time;
    private int kill;
    public AudioClip Jump;
    public AudioClip SJump;
    public AudioClip Shoot;
    public AudioClip Pickup;

    public NewMoveChar()
    {
        this.moveSpeed = 20;
        this.forcemod = 50;
        this.jumpmod = 30;
        this.fireRate = 0.5f;
        this.ammostart = 10;
        this.SuperMod = 1.5f;
        this.moveFast = 1;
        this.time = 1;
    }

    public virtual void Awake()
    {
        // ammostart is copied only once, at Awake; later changes to it matter only to ResetAmmo.
        this.ammo = this.ammostart;
    }

    public virtual void OnCollisionEnter()
    {
        this.state++;
        if (this.state > 0)
        {
            // Any new contact re-enables jumping, whatever the collider is.
            this.nono = 0;
            this.grounded = true;
        }
    }

    public virtual void OnCollisionExit()
    {
        this.state--;
        if (this.state < 1)
        {
            this.grounded = false;
            this.state = 0;
        }
    }

    public virtual void Update()
    {
        if (Input.GetKey("i"))
        {
            // Sets ammo to -1. Shots stop only at exactly 0 and each shot subtracts one, so from
            // -1 the count never reaches 0 and firing no longer runs out.
            this.ammo = -1;
        }
        if (Input.GetKey("j"))
        {
            // j triples the sideways speed and k restores it, and the multiplier stays until the
            // other key is pressed.
            this.moveFast = 3;
        }
        if (Input.GetKey("k"))
        {
            this.moveFast = 1;
        }
        if (Input.GetKey("d"))
        {
            base.transform.Translate(0f, 0f, this.moveSpeed * Time.deltaTime * this.moveFast);
        }
        if (Input.GetKey("a"))
        {
            base.transform.Translate(0f, 0f, (-this.moveSpeed * Time.deltaTime)
                * this.moveFast);
        }
        if (
            Input.GetKeyDown("w")
            && this.grounded
            && (this.nono != 1)
        )
        {
            // The force is moveSpeed × jumpmod × 30, which with the defaults is 20 × 30 × 30 =
            // 18000.
            base.GetComponent<Rigidbody>().AddForce(
                Vector3.up * this.moveSpeed * this.jumpmod * 30
            );
            this.nono = 1;
            AudioSource.PlayClipAtPoint(this.Jump, base.transform.position);
        }
        // All four fire keys share nextFire, so in one frame only the first held key in the order
        // e, q, c, z fires. With a fireRate of 0.5, there is at most one shot every 0.5 s.
        if (Input.GetKey("e") && Time.time > this.nextFire && this.ammo != 0)
        {
            this.nextFire = Time.time + this.fireRate;
            UnityEngine.Object.Instantiate(
                this.projectile1,
                this.pos1.transform.position,
                this.pos1.transform.rotation
            );
            this.ammo--;
            AudioSource.PlayClipAtPoint(this.Shoot, base.transform.position);
        }
        if (Input.GetKey("q") && Time.time > this.nextFire && this.ammo != 0)
        {
            this.nextFire = Time.time + this.fireRate;
            UnityEngine.Object.Instantiate(
                this.projectile2,
                this.pos2.transform.position,
                this.pos2.transform.rotation
            );
            this.ammo--;
            AudioSource.PlayClipAtPoint(this.Shoot, base.transform.position);
        }
        if (Input.GetKey("c") && Time.time > this.nextFire && this.ammo != 0)
        {
            this.nextFire = Time.time + this.fireRate;
            UnityEngine.Object.Instantiate(
                this.projectile4,
                this.pos3.transform.position,
                this.pos3.transform.rotation
            );
            this.ammo--;
            AudioSource.PlayClipAtPoint(this.Shoot, base.transform.position);
        }
        if (Input.GetKey("z") && Time.time > this.nextFire && this.ammo != 0)
        {
            this.nextFire = Time.time + this.fireRate;
            UnityEngine.Object.Instantiate(
                this.projectile4,
                this.pos4.transform.position,
                this.pos4.transform.rotation
            );
            this.ammo--;
            AudioSource.PlayClipAtPoint(this.Shoot, base.transform.position);
        }
        // Unlike w, s is read while held, so keeping it down fires a super jump as soon as the
        // body touches down. Its force is 1.5 times the normal jump, which is 27000 with the
        // defaults.
        if (
            Input.GetKey("s")
            && this.grounded
            && (this.nono != 1)
        )
        {
            base.GetComponent<Rigidbody>().AddForce(
                Vector3.up * this.moveSpeed * this.jumpmod * this.SuperMod * 30
            );
            this.nono = 1;
            AudioSource.PlayClipAtPoint(this.SJump, base.transform.position);
        }
    }

    public virtual void AddAmmo(int A)
    {
        this.ammo += A;
        AudioSource.PlayClipAtPoint(this.Pickup, base.transform.position);
    }

    public virtual void SetAmmo(int A)
    {
        this.ammo = A;
        AudioSource.PlayClipAtPoint(this.Pickup, base.transform.position);
    }

    public virtual void ResetAmmo()
    {
        // Only raises ammo to ammostart: a larger count is kept, and -1 counts as lower and is
        // reset.
        if (this.ammo < this.ammostart)
        {
            this.ammo = this.ammostart;
        }
    }

    public virtual int shoot()
    {
        return 1;
    }

    public virtual void Main()
    {
    }
}
