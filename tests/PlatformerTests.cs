/*
 * Checks the platformer scripts: Mover builds a NewMoveChar with its clips, four shot points at x
 * 1 to 4 and three projectiles, and Level adds the Player, Tracker and BackgroundSound objects a
 * level has. Tests press keys through Frame, move Time.time by hand past fireRate, touch with Col,
 * and read positions, velocities, ammo, the newest scene object and the printed lines.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class PlatformerTests : Host
{
    static NewMoveChar Mover()
    {
        var move = Make<NewMoveChar>("Player");
        move.gameObject.AddComponent<Rigidbody>();
        move.Jump = Clip("Jump");
        move.SJump = Clip("SJump");
        move.Shoot = Clip("Shoot");
        move.Pickup = Clip("Pickup");
        for (var i = 1; i <= 4; i++)
            typeof(NewMoveChar).GetField("pos" + i).SetValue(move, At("pos" + i, new Vector3(i, 0f, 0f)));
        move.projectile1 = new GameObject("shot1");
        move.projectile2 = new GameObject("shot2");
        move.projectile4 = new GameObject("shot4");
        move.Awake();
        return move;
    }

    // The player, the Tracker and the BackgroundSound, as a platformer level has them.
    static Player Level()
    {
        var move = Mover();
        var tracker = Make<Tracker>("Tracker");
        var music = Make<AudioSource>("BackgroundSound");
        var nokill = music.gameObject.AddComponent<Nokill>();
        nokill.A = music;
        nokill.Awake();
        var player = move.gameObject.AddComponent<Player>();
        player.RespawnPoint = At("respawn", new Vector3(0f, 1f, 0f));
        player.Track = tracker.gameObject;
        player.Control = move.gameObject;
        player.Level = 2;
        player.Death = Clip("Death");
        return player;
    }

    static Tracker TimeTracker() => GameObject.Find("Tracker").GetComponent<Tracker>();

    /// <summary>
    /// After a shot this is its clone, the newest object made.
    /// </summary>
    static GameObject Last => GameObject.scene[^1];

    [Fact]
    public void WalksAlongLocalZ_TripledFromJUntilK()
    {
        var move = Mover();
        move.transform.Rotate(0f, 90f, 0f);
        Frame(move.Update, "d");
        Near(new Vector3(0.4f, 0f, 0f), move.transform.position);
        // Turned 90° about y, local z is world x. j pressed with a already triples that frame's
        // step, 0.4 − 1.2 = −0.8, and the next d brings it back to 0.4; k with d gives a plain
        // +0.4, so k ends it before the move.
        Frame(move.Update, "j", "a");
        Frame(move.Update, "d");
        Near(new Vector3(0.4f, 0f, 0f), move.transform.position);
        Frame(move.Update, "k", "d");
        Near(new Vector3(0.8f, 0f, 0f), move.transform.position);
    }

    [Fact]
    public void JumpsOnlyGrounded_NotAgainUntilACollision_SuperJumpIsHalfAgainStronger()
    {
        var move = Mover();
        var body = move.rigidbody;
        Frame(move.Update, "w");
        Assert.Equal(0f, body.velocity.y);
        move.OnCollisionEnter();
        move.OnCollisionEnter();
        move.OnCollisionExit();
        // Two enters and one exit still leave it able to jump.
        Frame(move.Update, "w");
        Near(360f, body.velocity.y);
        Frame(move.Update, "w");
        Frame(move.Update, "s");
        Near(360f, body.velocity.y);
        // In the air a second w and an s do nothing until the next OnCollisionEnter; then s adds
        // 540, half again the jump's 360, for 900.
        move.OnCollisionEnter();
        Frame(move.Update, "s");
        Near(900f, body.velocity.y);
        Assert.Equal(new[] { "play Jump at (0.0, 0.0, 0.0)", "play SJump at (0.0, 0.0, 0.0)" }, Lines);
    }

    [Fact]
    public void FourKeysShootAtTheirPoints_OneShotPerFireRateAcrossThem()
    {
        var move = Mover();
        Frame(move.Update, "e", "q");
        Assert.Equal(9, move.ammo);
        Assert.Equal("shot1(Clone)", Last.name);
        Near(new Vector3(1f, 0f, 0f), Last.transform.position);
        // The next frame is within fireRate, so q is refused though it is a different key.
        Frame(move.Update, "q");
        Assert.Equal(9, move.ammo);
        var shots = new[] { ("q", "shot2(Clone)", 2f), ("c", "shot4(Clone)", 3f), ("z", "shot4(Clone)", 4f) };
        foreach (var (key, name, x) in shots)
        {
            // Each loop adds fireRate to Frame's own deltaTime; c and z both shoot shot4, but from
            // pos3 and pos4.
            Time.time += move.fireRate;
            Frame(move.Update, key);
            Assert.Equal(name, Last.name);
            Near(new Vector3(x, 0f, 0f), Last.transform.position);
        }
        Assert.Equal(6, move.ammo);
        Assert.Equal(4, Count("play Shoot"));
        Assert.Equal(1, move.shoot());
    }

    [Fact]
    public void NoShotAtZeroAmmo_EndlessAmmoWithI()
    {
        var move = Mover();
        move.ammo = 0;
        Frame(move.Update, "e");
        Assert.Equal(0, Count("play Shoot"));
        // With i in the same frame, e shoots at zero ammo, and after fireRate it shoots again.
        Frame(move.Update, "i", "e");
        Time.time += move.fireRate;
        Frame(move.Update, "e");
        Assert.Equal(2, Count("play Shoot"));
        Assert.NotEqual(0, move.ammo);
    }

    [Fact]
    public void FireSpawnsAtMostOncePerFireRate()
    {
        var gun = Make<fire>("gun");
        gun.projectile = new GameObject("ball");
        // r is pressed in each of 30 frames, 0.58 of Time.time from first to last, yet only two
        // balls are made.
        for (var i = 0; i < 30; i++)
            Frame(gun.Update, "r");
        Assert.Equal(2, GameObject.scene.Count(g => g.name == "ball(Clone)"));
    }

    [Fact]
    public void AmmoPickupRaisesOnlyWhenBelow_AmmoPickup2AddsAndVanishes_ResetTopsUp()
    {
        var move = Mover();
        var pickup = Make<AmmoPickup>();
        pickup.AmmoAmount = 5;
        // Mover starts at 10: AmmoAmount 5 changes nothing and 15 raises ammo to 15, then
        // AmmoPickup2 adds its 3 and destroys its own object; Pickup plays for two of the three
        // touches.
        pickup.OnTriggerEnter(Col(move));
        Assert.Equal(10, move.ammo);
        pickup.AmmoAmount = 15;
        pickup.OnTriggerEnter(Col(move));
        Assert.Equal(15, move.ammo);
        var box = Make<AmmoPickup2>("ammo box");
        box.Amount = 3;
        box.OnTriggerEnter(Col(move));
        Assert.Equal(18, move.ammo);
        Assert.Null(GameObject.Find("ammo box"));
        Assert.Equal(2, Count("play Pickup"));
        move.ResetAmmo();
        Assert.Equal(18, move.ammo);
        move.ammo = 2;
        // ResetAmmo leaves 18 alone and raises 2 to 10.
        move.ResetAmmo();
        Assert.Equal(10, move.ammo);
    }

    [Fact]
    public void PlayerShowsAmmoAndTimeStop()
    {
        var player = Level();
        Frame(() => { player.Update(); player.OnGUI(); });
        TimeTracker().timeTurnOn();
        Frame(() => { player.Update(); player.OnGUI(); });
        Assert.Equal(new[] { "ammo: 10", "Time Stop: ??????", "ammo: 10", "Time Stop: Active" }, Lines);
    }

    [Fact]
    public void PlayerKillerSendsThePlayerToRespawn()
    {
        var player = Level();
        player.transform.position = new Vector3(5f, 5f, 5f);
        Make<PlayerKiller>().OnTriggerEnter(Col(player));
        Near(new Vector3(0f, 1f, 0f), player.transform.position);
        // The clip plays at the respawn point's position.
        Assert.Equal(new[] { "play Death at (0.0, 1.0, 0.0)" }, Lines);
    }

    [Fact]
    public void FreezeKillerFrozenWithNAfterTheClockSparesUntilM()
    {
        var player = Level();
        var killer = Make<FreezeKiller>();
        killer.Track = TimeTracker().gameObject;
        // Before timeTurnOn, n does not spare the player and the first touch kills; after it, n
        // spares the second touch, and m undoes that so the third kills.
        Frame(killer.Update, "n");
        killer.OnTriggerEnter(Col(player));
        TimeTracker().timeTurnOn();
        Frame(killer.Update, "n");
        killer.OnTriggerEnter(Col(player));
        Assert.Equal(1, Count("play Death"));
        Frame(killer.Update, "m");
        killer.OnTriggerEnter(Col(player));
        Assert.Equal(2, Count("play Death"));
    }

    [Fact]
    public void WinLoadsTheNextLevel_TryAgainReloads_RestartGoesToTheMenu()
    {
        var player = Level();
        var music = GameObject.Find("BackgroundSound").GetComponent<AudioSource>();
        music.pitch = 0f;
        // Level is 2: Win loads 3 and TryAgain 2, each setting the music's pitch back to 1;
        // Restart loads 0 and, though a plain load keeps BackgroundSound, leaves it unfound.
        Make<Win>().OnTriggerEnter(Col(player));
        Assert.Equal(1f, music.pitch);
        music.pitch = 0f;
        Make<TryAgain>().OnTriggerEnter(Col(player));
        Assert.Equal(1f, music.pitch);
        Make<Restart>().OnTriggerEnter(Col(player));
        Assert.Null(GameObject.Find("BackgroundSound"));
        Assert.Equal(new[] { "load level 3", "load level 2", "load level 0" }, Lines);
    }

    [Fact]
    public void GameOverScreenLoadsTheMenuWhenItsButtonIsClicked()
    {
        var screen = Make<GameOverScreen>();
        Frame(screen.OnGUI);
        // (450, 120) falls inside the button's rect, so the second draw's button returns true and
        // loads level 0; the first frame had no click.
        Input.Click(450f, 120f);
        Frame(screen.OnGUI);
        Assert.Equal(new[] { "You Lose!", "[Main Menu]", "You Lose!", "[Main Menu]", "load level 0" }, Lines);
    }

    [Fact]
    public void TimeStopFreezesAndResumesEachMoverOnlyAfterTheClock()
    {
        var player = Level();
        var track = TimeTracker().gameObject;
        var nokill = GameObject.Find("BackgroundSound").GetComponent<Nokill>();
        var platform = Make<PingPongMover>();
        var faller = Make<PingPongSpeedMover>();
        var guard = Make<patrol>();
        var spin = Make<Spin>();
        var box = Make<freezer>();
        box.gameObject.AddComponent<Rigidbody>();
        platform.Track = faller.Track = guard.Track = spin.Track = box.Track = track;
        // topPoint 10 keeps the movers from turning within the test, so each running frame changes
        // every place.
        platform.topPoint = faller.topPoint = guard.topPoint = 10f;
        guard.moveSpeed1 = 2f;
        var clock = Make<Clock>("clock");
        clock.Track = track;
        void Update()
        {
            platform.Update();
            faller.Update();
            guard.Update();
            spin.Update();
            box.Update();
            nokill.Update();
        }
        float[] Places() => new[]
        {
            platform.transform.position.y, faller.transform.position.y, guard.transform.position.x,
            (spin.transform.rotation * Vector3.up).x,
        };
        // Moving runs one frame and requires either every place to change or none, as asked.
        void Moving(bool moving)
        {
            var before = Places();
            Frame(Update);
            Assert.All(before.Zip(Places()), p => Assert.Equal(moving, p.First != p.Second));
        }

        // Before the clock, n freezes nothing.
        Frame(Update, "n");
        Moving(true);
        Assert.Equal(1f, nokill.A.pitch);
        Assert.False(box.rigidbody.isKinematic);
        clock.OnTriggerEnter(Col(player));
        Assert.Equal(1, TimeTracker().timeOn);
        Assert.Null(GameObject.Find("clock"));
        // After the clock, n freezes every mover for the frames after it, sets the pitch of A, the
        // BackgroundSound source, to 0 and makes the box's body kinematic; m undoes all three.
        Frame(Update, "n");
        Moving(false);
        Moving(false);
        Assert.Equal(0f, nokill.A.pitch);
        Assert.True(box.rigidbody.isKinematic);
        Frame(Update, "m");
        Moving(true);
        Assert.Equal(1f, nokill.A.pitch);
        Assert.False(box.rigidbody.isKinematic);
        // A level load keeps BackgroundSound but not the Tracker.
        Application.LoadLevel(1);
        Assert.NotNull(GameObject.Find("BackgroundSound"));
        Assert.Null(GameObject.Find("Tracker"));
    }
}
