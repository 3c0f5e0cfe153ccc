using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The stand-in and the scripts keep static state: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts from an empty scene named "Test", with every door and key flag off, and builds the objects
// its job needs, as a scene file would.
public abstract class SceneTest
{
    protected SceneTest()
    {
        EngineHost.Unload();
        SceneManager.LoadScene("Test");
        EngineHost.Step();
        Time.deltaTime = 0.1f;
        SetFlags(false);
    }

    protected static string Scene => SceneManager.GetActiveScene().name;

    protected static void Frames(int count)
    {
        for (int i = 0; i < count; i++) EngineHost.Step();
    }

    // One frame with the key held.
    protected static void Key(KeyCode key)
    {
        EngineHost.Press(key);
        EngineHost.Step();
        EngineHost.Release(key);
    }

    // A physics contact, sent to both objects as the engine would.
    protected static void Touch(GameObject a, GameObject b, string message = "OnCollisionEnter2D")
    {
        a.SendMessage(message, new Collision2D(b));
        b.SendMessage(message, new Collision2D(a));
    }

    protected static void Trigger(GameObject a, GameObject b, string message = "OnTriggerEnter2D")
    {
        a.SendMessage(message, b.GetComponent<Collider2D>());
        b.SendMessage(message, a.GetComponent<Collider2D>());
    }

    // Takes every clone of the object out of the scene, for their positions.
    protected static List<Vector3> TakeClones(string name)
    {
        var found = new List<Vector3>();
        for (GameObject g; (g = GameObject.Find(name + "(Clone)")) != null; Object.Destroy(g)) found.Add(g.transform.position);
        return found;
    }

    // The door and clear flags of PlayerManager and the key flags of Item.
    static IEnumerable<FieldInfo> Flags => typeof(PlayerManager).GetFields().Concat(typeof(Item).GetFields()).Where(f => f.IsStatic);

    protected static void SetFlags(bool value)
    {
        foreach (var f in Flags) f.SetValue(null, value);
    }

    protected static void AssertFlags(bool value) => Assert.All(Flags, f => Assert.Equal(value, f.GetValue(null)));

    protected static AudioSource NewSoundManager()
    {
        var go = new GameObject("SoundManager");
        var audio = go.AddComponent<AudioSource>();
        go.AddComponent<SoundManager>();
        return audio;
    }

    protected static GameObject NewPlayer(bool boss = false)
    {
        var player = new GameObject("Player") { tag = "Player" };
        player.AddComponent<Rigidbody2D>();
        player.AddComponent<Animator>();
        if (boss) player.AddComponent<PlayerControlleBoss>();
        else player.AddComponent<PlayerController>();
        new GameObject("hands").transform.parent = player.transform;
        return player;
    }
}
