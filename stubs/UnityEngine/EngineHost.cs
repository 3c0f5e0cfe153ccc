// Stand-in for the Unity engine: what the host (the example, a test) uses to drive frames, keys and scenes.
// Physics is not simulated: the host sends OnCollisionEnter2D/Exit2D and OnTriggerEnter2D/Exit2D with SendMessage.
using System.Collections.Generic;
using System.Linq;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class EngineHost
    {
        internal static readonly List<(Object obj, float time)> delayed = new List<(Object, float)>();

        // One frame: Start, Update, LateUpdate, each enabled camera renders every active object,
        // then delayed destroys, the scene load, Time.time and the key-down states.
        public static void Step()
        {
            SendAll("Start");
            SendAll("Update");
            SendAll("LateUpdate");
            foreach (var camera in GameObject.scene.Where(g => g.activeInHierarchy).Select(g => g.GetComponent<Camera>()).Where(c => c != null && c.enabled).ToList())
            {
                Camera.current = camera;
                SendAll("OnWillRenderObject");
            }
            Camera.current = null;
            var due = delayed.FindAll(d => d.time <= Time.time);
            delayed.RemoveAll(d => d.time <= Time.time);
            foreach (var d in due) Object.Destroy(d.obj);
            if (SceneManager.loading != null)
            {
                foreach (var go in GameObject.scene.ToList()) Object.Destroy(go);
                SceneManager.active = SceneManager.loading;
                SceneManager.loading = null;
            }
            Time.time += Time.deltaTime;
            Input.down.Clear();
        }

        public static void Press(KeyCode key)
        {
            if (Input.held.Add(key)) Input.down.Add(key);
        }

        public static void Release(KeyCode key) => Input.held.Remove(key);

        // What a scene change does, every object destroyed, and no key held: the next scene starts empty.
        public static void Unload()
        {
            foreach (var go in GameObject.scene.ToList()) Object.Destroy(go);
            delayed.Clear();
            Input.held.Clear();
            SceneManager.loading = null;
        }

        // Start goes once to each behaviour not yet started; the other messages only to started ones.
        static void SendAll(string message)
        {
            foreach (var b in GameObject.scene.SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList())
            {
                if (b.destroyed || !b.enabled || !b.gameObject.activeInHierarchy || b.started != (message != "Start")) continue;
                b.started = true;
                b.Send(message, null);
            }
        }
    }
}
