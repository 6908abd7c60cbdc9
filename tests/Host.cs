using System;
using System.IO;
using UnityEngine;
using Xunit;

// The stand-in keeps the scene, Input and Time in static state: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Plays Unity's part for a test: a clean scene, frames with keys pressed in them, and what the
/// stand-in writes on standard output.
/// </summary>
public abstract class Host : IDisposable
{
    readonly TextWriter console = Console.Out;
    readonly StringWriter output = new StringWriter();

    protected Host()
    {
        GameObject.scene.Clear();
        Input.Reset();
        Time.time = 1f;
        Time.deltaTime = 0.02f;
        Console.SetOut(output);
    }

    public void Dispose() => Console.SetOut(console);

    protected string Output => output.ToString();

    protected string[] Lines => Output.Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries);

    protected int Count(string text) => Output.Split(text).Length - 1;

    protected static T Make<T>(string name = "object") where T : Component =>
        new GameObject(name).AddComponent<T>();

    protected static Transform At(string name, Vector3 position)
    {
        var transform = new GameObject(name).transform;
        transform.position = position;
        return transform;
    }

    protected static AudioClip Clip(string name) => new AudioClip { name = name };

    // What touches: the object's collider.
    protected static Collider Col(Component c) => c.GetComponent<Collider>() ?? c.gameObject.AddComponent<Collider>();

    // One frame: the keys pressed in it, the engine's messages, then time moves on.
    protected static void Frame(Action messages, params string[] keys)
    {
        foreach (var key in keys)
            Input.Press(key);
        messages();
        Input.EndFrame();
        Time.time += Time.deltaTime;
    }

    protected static void Near(float expected, float actual) => Assert.Equal(expected, actual, 3);

    protected static void Near(Vector3 expected, Vector3 actual) =>
        Assert.True((expected - actual).magnitude < 1e-3f, $"expected {expected}, got {actual}");
}
