// Stand-in for the Unity engine, written from the scripts' calls: physics bodies, animation, cameras, sprites, sound, resources, scenes and UI.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    // No gravity and no motion: AddForce only changes the velocity at once, as for a mass of 1.
    public class Rigidbody2D : Component
    {
        public Vector2 velocity;

        public void AddForce(Vector2 force) => velocity += force;
    }

    // Built by the host with the other object of a contact.
    public class Collision2D
    {
        public GameObject gameObject;

        public Collision2D(GameObject other) => gameObject = other;
    }

    public class Collider2D : Behaviour
    {
    }

    public class Animator : Behaviour
    {
        readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();

        public void SetBool(string name, bool value) => bools[name] = value;
        public bool GetBool(string name) => bools.TryGetValue(name, out var value) && value;
    }

    // current is set by the host's frame step while this camera renders.
    public class Camera : Behaviour
    {
        public static Camera current { get; internal set; }
    }

    public class Sprite : Object
    {
    }

    public class SpriteRenderer : Component
    {
        public Sprite sprite;
    }

    public class AudioClip : Object
    {
    }

    // Keeps a record of the one-shot clips played, for the host to read.
    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool isPlaying;
        public readonly List<AudioClip> oneShotsPlayed = new List<AudioClip>();

        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;
        public void PlayOneShot(AudioClip clip) => oneShotsPlayed.Add(clip);
    }

    // Loads the file Resources/<path>.* of the output folder as an AudioClip named after it.
    public static class Resources
    {
        public static Object Load(string path)
        {
            var folder = Path.Combine(AppContext.BaseDirectory, "Resources", Path.GetDirectoryName(path));
            var files = Directory.Exists(folder) ? Directory.GetFiles(folder, Path.GetFileName(path) + ".*") : new string[0];
            return files.Length == 0 ? null : new AudioClip { name = Path.GetFileNameWithoutExtension(files[0]) };
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name;
    }

    // The load takes effect at the end of the frame, in the host's frame step.
    public static class SceneManager
    {
        internal static string active = "", loading;

        public static void LoadScene(string sceneName) => loading = sceneName;
        public static Scene GetActiveScene() => new Scene { name = active };
    }
}

namespace UnityEngine.UI
{
    public class Image : Behaviour
    {
        public Color color;
    }

    public class Text : Behaviour
    {
        public string text;
    }
}
