/*
 * Drives a rigidbody character: collisions keep a contact count that sets grounded, Update latches
 * key presses, and FixedUpdate spends them. Each physics step picks normal or turbo limits. It
 * then pushes the body along its facing while grounded and under the speed cap, and applies a jump
 * with a ten-step cooldown. GetTurbo reports the current speed cap.
 */
using System;
using UnityEngine;

[Serializable]
public class Charat : MonoBehaviour
{
    public float maxSpeed;
    public float force;
    public float sideforce;
    public float jumpSpeed;
    public int turboSpeed;
    public int Speed;
    public int caseVar;
    public int noraccel;
    public int turboaccel;
    private int state;
    private bool grounded;
    private int jumpLimit;
    private bool tDown;
    private bool yDown;
    private bool jumpDown;

    public Charat()
    {
        this.maxSpeed = 20f;
        this.force = 15f;
        this.sideforce = 10f;
        this.turboSpeed = 40;
        this.Speed = 20;
        this.noraccel = 15;
        this.turboaccel = 30;
    }

    public virtual void Awake()
    {
        var rb = base.GetComponent(typeof(Rigidbody)) as Rigidbody;
        // Stops collisions and off-centre forces from rotating the body, so only scripts turn it.
        rb.freezeRotation = true;
    }

    public virtual void OnCollisionEnter()
    {
        // state counts open contacts, and grounded stays true while any collider touches, whatever
        // it is.
        this.state++;
        if (this.state > 0)
        {
            this.grounded = true;
        }
    }

    public virtual void OnCollisionExit()
    {
        this.state--;
        if (this.state < 1)
        {
            this.grounded = false;
            // Clamped at 0 so an exit without a matching enter cannot leave the count negative.
            this.state = 0;
        }
    }

    // A key-down flag lasts one frame, which may hold no physics step: Update keeps each press until
    // the next FixedUpdate takes it.
    public virtual void Update()
    {
        this.tDown |= Input.GetKeyDown("t");
        this.yDown |= Input.GetKeyDown("y");
        this.jumpDown |= Input.GetButtonDown("Jump");
    }

    public virtual void FixedUpdate()
    {
        if (this.tDown)
        {
            this.caseVar = 1;
        }
        if (this.yDown)
        {
            this.caseVar = 0;
        }
        bool buttonDown = this.jumpDown;
        // Cleared here so each press acts in one physics step only.
        this.tDown = this.yDown = this.jumpDown = false;
        float x = Input.GetAxis("Horizontal");
        float y = Input.GetAxis("Vertical");
        x *= this.sideforce;
        // y is scaled by force before the switch below updates it, so turbo reaches the push one
        // step late: pressing t makes Speed 40 at once, but the forward push goes from 15 to 30
        // only on the next step.
        y *= this.force;

        switch (this.caseVar)
        {
            case 0:
                this.Speed = (int) this.maxSpeed;
                this.force = this.noraccel;
                break;

            case 1:
                {
                    this.Speed = this.turboSpeed;
                    this.force = this.turboaccel;
                    break;
                }
        }
        if (
            base.GetComponent<Rigidbody>().velocity.magnitude < this.Speed
            && this.grounded
        )
        {
            base.GetComponent<Rigidbody>().AddForce(
                base.transform.rotation * Vector3.forward * y
            );
            base.GetComponent<Rigidbody>().AddForce(
                base.transform.rotation * Vector3.right * x
            );
        }
        // jumpLimit counts up to 10 steps and a jump resets it to 0, so two jumps are at least 10
        // physics steps apart.
        if (this.jumpLimit < 10)
        {
            this.jumpLimit++;
        }
        if (buttonDown && this.grounded && (this.jumpLimit >= 10))
        {
            Vector3 velocity = base.GetComponent<Rigidbody>().velocity;
            velocity.y += this.jumpSpeed;
            base.GetComponent<Rigidbody>().velocity = velocity;
            this.jumpLimit = 0;
        }
    }

    public virtual int GetTurbo()
    {
        return this.Speed;
    }

    public virtual void Main()
    {
    }
}
