using UnityEngine;
using Xunit;

// The stand-in and the scripts keep static state: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts from an empty scene and builds the objects its job needs, as a scene file would.
public abstract class SceneTest
{
    protected SceneTest()
    {
        EngineHost.Unload();
        Time.deltaTime = 0.1f;
    }

    protected static void Frames(int count)
    {
        for (int i = 0; i < count; i++) EngineHost.Step();
    }

    // A physics contact, sent to both objects as the engine would.
    protected static void Touch(GameObject a, GameObject b, string message = "OnCollisionEnter2D")
    {
        a.SendMessage(message, new Collision2D(b));
        b.SendMessage(message, new Collision2D(a));
    }

    protected static void Trigger(GameObject a, GameObject b)
    {
        a.SendMessage("OnTriggerEnter2D", b.GetComponent<Collider2D>());
        b.SendMessage("OnTriggerEnter2D", a.GetComponent<Collider2D>());
    }

    protected static AudioSource NewSoundManager()
    {
        var go = new GameObject("SoundManager");
        var audio = go.AddComponent<AudioSource>();
        go.AddComponent<SoundManager>();
        return audio;
    }
}
