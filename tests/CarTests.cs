/*
 * Checks the car scripts: each test builds objects with Make, sets inspector fields, calls Awake
 * where needed, then drives Update or FixedUpdate through Frame with keys or axes. Results are
 * read from velocities, directions, volumes, fields and getters, and from the printed lines, where
 * every sound the scripts play shows up.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class CarTests : Host
{
    static NewCarControl Car()
    {
        var car = Make<NewCarControl>("car");
        car.gameObject.AddComponent<Rigidbody>();
        car.CrashSound = Clip("Crash");
        car.TurboAccel = 100;
        car.Awake();
        return car;
    }

    [Fact]
    public void CarDrivesOnlyGrounded_PositiveInputAlongMinusForward_TurboWithT()
    {
        var car = Car();
        var body = car.rigidbody;
        Input.SetAxis("Vertical", 1f);
        Frame(car.Update);
        Assert.Equal(0f, body.velocity.z);
        car.OnCollisionEnter();
        // On the ground, one 0.02 frame with input +1 leaves z at -0.004, so positive input pushes
        // along -forward; before OnCollisionEnter the same input did nothing.
        Frame(car.Update);
        Near(-0.004f, body.velocity.z);
        Input.SetAxis("Vertical", -1f);
        // With t the step is +0.04, ten times the plain 0.004; the second t switches the turbo
        // back to 0.
        Frame(car.Update, "t");
        Assert.Equal(1, car.GetTurbo());
        Near(0.036f, body.velocity.z);
        Frame(car.Update, "t");
        Assert.Equal(0, car.GetTurbo());
        Near(0.04f, body.velocity.z);
        car.OnCollisionExit();
        Frame(car.Update);
        Near(0.04f, body.velocity.z);
        Assert.Equal(new[] { "play Crash at (0.0, 0.0, 0.0)" }, Lines);
    }

    [Fact]
    public void CarTurnsWithAAndD_SpeedAboveMaxspeedIsCutBack()
    {
        var car = Car();
        // At deltaTime 18 one frame of d turns forward a full 90° to the right, and one frame of a
        // turns it back.
        Time.deltaTime = 18f;
        Frame(car.Update, "d");
        Near(Vector3.right, car.transform.forward);
        car.rigidbody.velocity = new Vector3(0f, 24f, 32f);
        Frame(car.Update, "a");
        Near(Vector3.forward, car.transform.forward);
        Near(new Vector3(0f, 24f, 32f), car.rigidbody.velocity);
        // (0, 24, 32) has length 40 and was kept; (0, 36, 52) has length about 63.2 and is scaled
        // down to maxspeed as a whole, keeping y/z at 36/52.
        car.rigidbody.velocity = new Vector3(0f, 36f, 52f);
        Frame(car.Update);
        Near(car.maxspeed, car.rigidbody.velocity.magnitude);
        Near(36f / 52f, car.rigidbody.velocity.y / car.rigidbody.velocity.z);
    }

    [Fact]
    public void StatusSoundsFollowTheTurbo_DeathRespawnsAtTheCheckpoint()
    {
        var car = Car();
        var status = car.gameObject.AddComponent<PlayerStatus>();
        status.music = Clip("music");
        status.carSound = Clip("engine");
        status.turboSound = Clip("turbo");
        status.pos3 = At("pos3", new Vector3(3f, 0f, 0f));
        status.pos3.Rotate(0f, 90f, 0f);
        status.health = 150;
        status.Awake();
        var sources = car.gameObject.components.OfType<AudioSource>().ToArray();
        Assert.Equal(new[] { "music", "engine", "turbo" }, sources.Select(s => s.clip.name));
        Assert.All(sources, s => Assert.True(s.loop));
        Assert.Equal(new[] { "play music", "play engine", "play turbo" }, Lines);
        Frame(status.Update);
        Assert.Equal(new[] { 0.25f, 1f, 0f }, sources.Select(s => s.volume));
        // car.Update runs first in this frame so t has switched the turbo on when status.Update
        // sets the volumes.
        Frame(() => { car.Update(); status.Update(); }, "t");
        Assert.Equal(new[] { 0.25f, 0f, 3f }, sources.Select(s => s.volume));

        status.caseVarChange(3);
        // After caseVarChange(3) the first o takes health from 150 to 50 with no death; the second
        // ends with health 100, the car on pos3 and facing right, as pos3 is turned 90°, and the
        // death line printed.
        Frame(status.Update, "o");
        Assert.Equal(50, status.health);
        Assert.DoesNotContain("You are DEAD!!!", Output);
        Frame(status.Update, "o");
        Assert.Equal(100, status.health);
        Near(status.pos3.position, car.transform.position);
        Near(Vector3.right, car.transform.forward);
        Assert.Contains("You are DEAD!!!", Output);
    }

    [Fact]
    public void CheckpointSetOnEveryTouch_BlipAndTimeBonusOnlyOnTheFirst()
    {
        var status = Make<PlayerStatus>("car");
        var hud = status.gameObject.AddComponent<HUD>();
        var pickup = Make<Pickup>();
        pickup.pos2 = 2;
        pickup.A = 15;
        pickup.blip = Clip("blip");
        pickup.OnTriggerEnter(Col(status));
        // caseVar is cleared between touches so the second touch is seen setting it to 2 again,
        // while hud.time and the blip count show one touch's worth.
        status.caseVar = 0;
        pickup.OnTriggerEnter(Col(status));
        Assert.Equal(2, status.caseVar);
        Assert.Equal(15, hud.time);
        Assert.Equal(1, Count("play blip"));
    }

    [Fact]
    public void HudDrawsEightLinesFromDisp_NextLineScrolls()
    {
        var hud = Make<HUD>();
        hud.OnGUI();
        Assert.Equal(8, Lines.Length);
        Assert.DoesNotContain("car detected", Output);
        // Four NextLine calls bring "car detected" to the fifth line of the next draw, index 12 of
        // all sixteen, and "Non-threat" to its eighth.
        for (var i = 0; i < 4; i++)
            hud.NextLine();
        hud.OnGUI();
        Assert.Equal(16, Lines.Length);
        Assert.Equal("______________car detected_________________", Lines[12]);
        Assert.Equal("______________Non-threat___________________", Lines[15]);
    }

    [Fact]
    public void CharatPushedOnlyGroundedAndBelowItsCap_TAndYSwitchTheTurbo()
    {
        var body = Make<Rigidbody>("charat");
        var charat = body.gameObject.AddComponent<Charat>();
        charat.Awake();
        Assert.True(body.freezeRotation);
        Input.SetAxis("Horizontal", 1f);
        Input.SetAxis("Vertical", 1f);
        Frame(charat.FixedUpdate);
        Near(new Vector3(0f, 0f, 0f), body.velocity);
        charat.OnCollisionEnter();
        // Grounded, one step with both axes at 1 adds 0.2 along x and 0.3 along z.
        Frame(charat.FixedUpdate);
        Near(new Vector3(0.2f, 0f, 0.3f), body.velocity);
        Frame(charat.Update, "t");
        Frame(charat.FixedUpdate);
        Assert.Equal(40, charat.GetTurbo());
        Frame(charat.FixedUpdate);
        Near(new Vector3(0.6f, 0f, 1.2f), body.velocity);
        // The two steps after t added 0.4 along x and 0.9 along z. At 39.9, just under the turbo
        // value 40, a step still happens and z gains 0.6 to 40.5.
        body.velocity = new Vector3(0f, 0f, 39.9f);
        Frame(charat.FixedUpdate);
        Near(new Vector3(0.2f, 0f, 40.5f), body.velocity);
        Frame(charat.Update, "y");
        // After y the turbo is 20 and 40.5 is above it, so no step at all, not even along x; at z
        // 1 a plain step resumes.
        Frame(charat.FixedUpdate);
        Assert.Equal(20, charat.GetTurbo());
        Near(new Vector3(0.2f, 0f, 40.5f), body.velocity);
        body.velocity = Vector3.forward;
        Frame(charat.FixedUpdate);
        Near(new Vector3(0.2f, 0f, 1.3f), body.velocity);
        charat.OnCollisionExit();
        Frame(charat.FixedUpdate);
        Near(new Vector3(0.2f, 0f, 1.3f), body.velocity);
    }

    [Fact]
    public void CharatJumpAddsJumpSpeedAtMostOnceEveryTenSteps()
    {
        var body = Make<Rigidbody>("charat");
        var charat = body.gameObject.AddComponent<Charat>();
        charat.jumpSpeed = 5f;
        charat.OnCollisionEnter();
        body.velocity = Vector3.up;
        for (var i = 0; i < 9; i++)
            Frame(charat.FixedUpdate);
        Frame(charat.Update, "Jump");
        Frame(charat.FixedUpdate);
        Frame(charat.Update, "Jump");
        Frame(charat.FixedUpdate);
        Near(6f, body.velocity.y);
        for (var i = 0; i < 8; i++)
            Frame(charat.FixedUpdate);
        Frame(charat.Update, "Jump");
        Frame(charat.FixedUpdate);
        Near(11f, body.velocity.y);
    }
}
