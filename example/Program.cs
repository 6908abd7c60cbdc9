// Plays Unity's part for one small platformer level on the stand-in engine: makes the level's
// objects, attaches the real scripts and sets their inspector fields, calls Awake, then runs frames
// with scripted keys and touches, printing what happens.
using System;
using UnityEngine;

var tracker = new GameObject("Tracker").AddComponent<Tracker>();
var music = new GameObject("BackgroundSound").AddComponent<AudioSource>();
var nokill = music.gameObject.AddComponent<Nokill>();
nokill.A = music;

var hero = new GameObject("Player");
hero.AddComponent<Rigidbody>();
var touch = hero.AddComponent<Collider>();
var move = hero.AddComponent<NewMoveChar>();
move.pos1 = new GameObject("Muzzle").transform;
move.projectile1 = new GameObject("Bullet");
move.Jump = new AudioClip { name = "Jump" };
move.Shoot = new AudioClip { name = "Shoot" };
var player = hero.AddComponent<Player>();
player.RespawnPoint = new GameObject("RespawnPoint").transform;
player.RespawnPoint.position = new Vector3(0f, 1f, 0f);
player.Track = tracker.gameObject;
player.Control = hero;
player.Level = 1;
player.Death = new AudioClip { name = "Death" };

var clock = new GameObject("Clock").AddComponent<Clock>();
clock.Track = tracker.gameObject;
var platform = new GameObject("Platform").AddComponent<PingPongMover>();
platform.Track = tracker.gameObject;
platform.topPoint = 1f;
var spikes = new GameObject("Spikes").AddComponent<PlayerKiller>();
var goal = new GameObject("Goal").AddComponent<Win>();

Time.deltaTime = 0.1f;
move.Awake();
nokill.Awake();
platform.Awake();
// No collisions are detected here, so the player is put on the ground by hand before the first
// frame; a jump key does nothing until OnCollisionEnter.
move.OnCollisionEnter();

for (var frame = 1; frame <= 26; frame++)
{
    Time.time += Time.deltaTime;
    // d walks on frames 1 to 5, w jumps on 6, e shoots on 10, n on 16 comes after the clock is
    // touched on 14, and m on 20 undoes it; each key counts only until EndFrame.
    var keys = frame switch { <= 5 => "d", 6 => "w", 10 => "e", 16 => "n", 20 => "m", _ => null };
    if (keys != null)
        Input.Press(keys);
    Console.WriteLine($"frame {frame}{(keys != null ? ", key " + keys : "")}:");
    move.Update();
    player.Update();
    nokill.Update();
    platform.Update();
    switch (frame)
    {
        case 7: move.OnCollisionExit(); break;
        // Zeroing the vertical speed takes the place of the ground stopping the fall.
        case 8: hero.rigidbody.velocity = new Vector3(0f, 0f, 0f); move.OnCollisionEnter(); Console.WriteLine("landed"); break;
        case 12: case 15: player.OnGUI(); break;
        case 14: clock.OnTriggerEnter(touch); break;
        // Spikes send the player to RespawnPoint at (0, 1, 0); the goal then loads level 2, one
        // past Level.
        case 24: spikes.OnTriggerEnter(touch); break;
        case 26: goal.OnTriggerEnter(touch); break;
    }
    Console.WriteLine($"  player at {hero.transform.position}, rising at {hero.rigidbody.velocity.y:F0}, "
        + $"ammo {move.ammo}, platform at {platform.transform.position.y:F1}, music pitch {music.pitch}");
    Input.EndFrame();
}
