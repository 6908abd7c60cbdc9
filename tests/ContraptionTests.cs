/*
 * Checks the movers, turners, launchers and trigger-driven contraptions: each test makes a script
 * on its own object, sets its fields, runs Update through Frame, and reads positions, directions,
 * velocities and which objects Find still sees. No test here turns the time stop on, so movers run
 * freely.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class ContraptionTests : Host
{
    static T Tracked<T>() where T : MonoBehaviour
    {
        var mover = Make<T>();
        // Track is set by reflection, so one helper serves every script with a public Track field;
        // for a T without one, GetField returns null and the call throws.
        typeof(T).GetField("Track").SetValue(mover, new GameObject("Tracker").AddComponent<Tracker>().gameObject);
        return mover;
    }

    static Rigidbody Body(string name = "box") => Make<Rigidbody>(name);

    static Collider Trigger() => Col(Make<trigger>("trigger"));

    [Fact]
    public void MoversTurnAtTheirPoints_TheSpeedMoverFallsTestNumsTimesFaster()
    {
        var platform = Tracked<PingPongMover>();
        var faller = Tracked<PingPongSpeedMover>();
        var guard = Tracked<patrol>();
        platform.topPoint = faller.topPoint = guard.topPoint = 0.1f;
        guard.moveSpeed1 = 2f;
        // The platform rises 0.04 a frame to 0.16, past topPoint 0.1, and the fifth frame takes it
        // back to 0.12; the guard at moveSpeed1 2 does the same along x.
        for (var i = 0; i < 4; i++)
            Frame(() => { platform.Update(); faller.Update(); guard.Update(); });
        Near(0.16f, platform.transform.position.y);
        Frame(() => { platform.Update(); faller.Update(); guard.Update(); });
        Near(0.12f, platform.transform.position.y);
        Near(0.12f, guard.transform.position.x);
        Near(-0.24f, faller.transform.position.y);
    }

    [Fact]
    public void TurnersSpinTurnAndFace()
    {
        var spin = Tracked<Spin>();
        var spinner = Make<SpinNoFreeze>();
        var rotate = Make<Rotate>();
        spin.speed = spinner.speed = 90f;
        rotate.AngleY = 90;
        // One frame at speed 90 turns up to -x, a full 90° about z although deltaTime is 0.02.
        Frame(() => { spin.Update(); spinner.Update(); rotate.Update(); });
        Near(new Vector3(-1f, 0f, 0f), spin.transform.rotation * Vector3.up);
        Near(new Vector3(-1f, 0f, 0f), spinner.transform.rotation * Vector3.up);
        Near(Vector3.right, rotate.transform.forward);

        var turn = Make<Turn>();
        Input.Hold("d");
        for (var i = 0; i < 45; i++)
            Frame(turn.Update);
        Near(Vector3.right, turn.transform.forward);
        // d is never released, so both keys are held, and 45 frames bring forward back to +z.
        Input.Hold("a");
        for (var i = 0; i < 45; i++)
            Frame(turn.Update);
        Near(Vector3.forward, turn.transform.forward);

        var look = Make<LookAt>();
        look.target = At("target", new Vector3(2f, 3f, 6f));
        look.Update();
        // The target is 7 from the origin, since 2² + 3² + 6² = 49.
        Near(new Vector3(2f / 7f, 3f / 7f, 6f / 7f), look.transform.forward);

        var follow = Make<FollowTransform>();
        follow.targetTransform = look.transform;
        follow.faceForward = true;
        look.transform.position = new Vector3(1f, 2f, 3f);
        follow.Start();
        follow.Update();
        Near(look.transform.position, follow.transform.position);
        Near(look.transform.forward, follow.transform.forward);
    }

    [Fact]
    public void ForwardMoversDrift_LaunchersPushOnce_RunnerPushesBackBetweenItsPoints()
    {
        var drift = Make<ForwardMover>();
        var copy = Make<ForwardMoverCopy>();
        var launcher = Body().gameObject.AddComponent<ForwardLauncher>();
        var reverse = Body().gameObject.AddComponent<ReverseLauncher>();
        for (var i = 0; i < 2; i++)
            Frame(() => { drift.Update(); copy.Update(); launcher.Update(); reverse.Update(); });
        Near(new Vector3(0f, 0f, 0.02f), drift.transform.position);
        Near(new Vector3(0f, 0f, 0.02f), copy.transform.position);
        Near(new Vector3(0f, 0f, 1f), launcher.rigidbody.velocity);
        Near(new Vector3(0f, 0f, -1f), reverse.rigidbody.velocity);

        var runner = Body("runner").gameObject.AddComponent<Runner>();
        runner.leftPoint = -1f;
        runner.rightPoint = 1f;
        runner.speed = 100;
        runner.rigidbody.velocity = new Vector3(5f, 1f, 0f);
        runner.transform.position = new Vector3(2f, 0f, 0f);
        // Past a point the x speed is replaced by speed × deltaTime = 100 × 0.02 = 2 pointing back
        // inside, y is kept, and between the points nothing changes.
        Frame(runner.Update);
        Near(new Vector3(-2f, 1f, 0f), runner.rigidbody.velocity);
        runner.transform.position = Vector3.up;
        Frame(runner.Update);
        Near(new Vector3(-2f, 1f, 0f), runner.rigidbody.velocity);
        runner.transform.position = new Vector3(-2f, 0f, 0f);
        Frame(runner.Update);
        Near(new Vector3(2f, 1f, 0f), runner.rigidbody.velocity);
    }

    [Fact]
    public void TriggerVanishesDecayRateAfterItsFirstUpdate()
    {
        var decaying = Make<trigger>("trigger");
        decaying.decayRate = 1;
        Time.deltaTime = 0.25f;
        for (var i = 0; i < 3; i++)
            Frame(decaying.Update);
        Assert.NotNull(GameObject.Find("trigger"));
        Frame(decaying.Update);
        Assert.Null(GameObject.Find("trigger"));
    }

    [Fact]
    public void ConsumedTriggerActsOnce()
    {
        var launcher = Make<BoxLauncher>();
        launcher.box = Body().gameObject;
        launcher.speed = 100;
        var lift = Make<giveMeALift>();
        lift.box = new GameObject("crate");
        lift.pos1 = At("pos1", new Vector3(0f, 0f, 0f));
        lift.pos2 = At("pos2", Vector3.up);
        var kill = Make<killEnemy>();
        kill.box = new GameObject("enemy");
        kill.Kill = Clip("Kill");
        Frame(() => { launcher.Update(); lift.Update(); kill.Update(); });
        Assert.Equal(0f, launcher.box.rigidbody.velocity.y);
        launcher.OnTriggerEnter(Trigger());
        lift.OnTriggerEnter(Trigger());
        // Each call gets its own trigger object, and none of the three is found afterwards.
        kill.OnTriggerEnter(Trigger());
        Assert.Null(GameObject.Find("trigger"));
        for (var i = 0; i < 10; i++)
            Frame(() => { launcher.Update(); lift.Update(); kill.Update(); });
        Near(2f, launcher.box.rigidbody.velocity.y);
        var crates = GameObject.scene.Where(g => g.name == "crate(Clone)").Select(g => g.transform.position);
        Assert.Equal(new[] { new Vector3(0f, 0f, 0f), Vector3.up }, crates);
        Assert.Equal(1, Count("play Kill"));
        Assert.Null(GameObject.Find("enemy"));
    }

    [Fact]
    public void ReleasedPlatformsFallAndTheirTriggersVanish()
    {
        var release = Make<PlatformRelease>("release");
        var dropper = Make<PlatformDropper>("dropper");
        release.plat = Body("plat1").gameObject;
        dropper.plat = Body("plat2").gameObject;
        dropper.box = new GameObject("box");
        release.plat.rigidbody.isKinematic = dropper.plat.rigidbody.isKinematic = true;
        release.OnTriggerEnter(Trigger());
        dropper.OnTriggerEnter(Trigger());
        Frame(() => { release.Update(); dropper.Update(); });
        Assert.False(release.plat.rigidbody.isKinematic);
        Assert.False(dropper.plat.rigidbody.isKinematic);
        // Find(g.name) == g keeps each live object that comes first under its name, so only the
        // platforms are left: the release and dropper objects, the box and the triggers are gone.
        Assert.Equal(new[] { "plat1", "plat2" }, GameObject.scene.Where(g => GameObject.Find(g.name) == g).Select(g => g.name));
    }

    [Fact]
    public void ShootPushesItsBoxOnceWhenTheToucherShoots_KillWallDestroysItsWall()
    {
        var shoot = Make<Shoot>();
        shoot.box = Body().gameObject;
        shoot.left = 1;
        shoot.speed = 100;
        Frame(shoot.Update);
        shoot.OnTriggerEnter(Col(Make<NewMoveChar>()));
        // The Update before the touch does nothing; after a NewMoveChar touches, two frames give
        // one push, -100 × 0.02 = -2 along x with left 1.
        Frame(shoot.Update);
        Frame(shoot.Update);
        Near(new Vector3(-2f, 0f, 0f), shoot.box.rigidbody.velocity);

        Make<KillWall>().OnTriggerEnter(Col(Make<WallDies>("wall")));
        Assert.Null(GameObject.Find("wall"));
    }
}
