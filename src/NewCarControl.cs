/*
 * Drives a rigidbody car each frame. Collisions keep a contact count for grounded and play a crash
 * sound, t toggles turbo, and the grounded and turbo pair picks the thrust. Vertical input pushes
 * along the car's forward axis only while grounded, a and d yaw it, and speed is clamped to
 * maxspeed. PlayerStatus reads the turbo state through GetTurbo.
 */
using System;
using UnityEngine;

[Serializable]
public class NewCarControl : MonoBehaviour
{
    public int accel;
    public int maxspeed;
    public int rotateSpeed;
    private int realMaxspeed;
    public object truesmaxspeed;
    public int throttleforce;
    private int state;
    private bool grounded;
    public int airAccel;
    private bool turbo;
    public int TurboAccel;
    public int AitTurbo;
    public AudioClip CrashSound;

    public NewCarControl()
    {
        this.accel = 10;
        this.maxspeed = 50;
        this.rotateSpeed = 5;
    }

    public virtual void Awake()
    {
        this.realMaxspeed = this.maxspeed;
        // Stored squared so the clamp can compare against sqrMagnitude without a square root:
        // maxspeed 50 gives 2500.
        this.truesmaxspeed = this.realMaxspeed * this.realMaxspeed;
    }

    public virtual void OnCollisionEnter()
    {
        this.state++;
        // state is at least 1 after the increment, so the crash clip plays on every new contact.
        if (this.state > 0)
        {
            this.grounded = true;
            AudioSource.PlayClipAtPoint(
                this.CrashSound,
                base.transform.position
            );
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

    public virtual int GetTurbo()
    {
        return this.turbo ? 1 : 0;
    }

    public virtual void Update()
    {
        // This is a default only: the four checks below cover every grounded and turbo pair, so
        // one of them always replaces it.
        this.throttleforce = this.accel;
        if (Input.GetKeyDown("t"))
        {
            if (!this.turbo)
            {
                this.turbo = true;
            }
            else
            {
                this.turbo = false;
            }
        }
        if (!this.grounded && !this.turbo)
        {
            this.throttleforce = this.airAccel;
        }
        if (!this.grounded && this.turbo)
        {
            this.throttleforce = this.AitTurbo;
        }
        if (this.grounded && !this.turbo)
        {
            this.throttleforce = this.accel;
        }
        if (this.grounded && this.turbo)
        {
            this.throttleforce = this.TurboAccel;
        }
        if (
            Input.GetAxis("Vertical") > 0
            && this.grounded
        )
        {
            // Positive vertical input pushes along negative forward and negative input along
            // forward, and the thrust is scaled by deltaTime.
            base.GetComponent<Rigidbody>().AddForce(
                base.transform.forward * Time.deltaTime * (-this.throttleforce)
            );
        }
        if (
            Input.GetAxis("Vertical") < 0
            && this.grounded
        )
        {
            base.GetComponent<Rigidbody>().AddForce(
                base.transform.forward * Time.deltaTime * (this.throttleforce)
            );
        }
        if (Input.GetKey("a"))
        {
            base.transform.Rotate(0f, -this.rotateSpeed * Time.deltaTime, 0f);
        }
        if (Input.GetKey("d"))
        {
            base.transform.Rotate(0f, this.rotateSpeed * Time.deltaTime, 0f);
        }
        Vector3 velocity = base.GetComponent<Rigidbody>().velocity;
        if (velocity.sqrMagnitude >= Convert.ToSingle(this.truesmaxspeed))
        {
            // Once speed reaches the squared limit set in Awake, velocity is rescaled to maxspeed
            // and keeps its direction.
            base.GetComponent<Rigidbody>().velocity = velocity.normalized
                * this.maxspeed;
        }
    }

    public virtual void Main()
    {
    }
}
