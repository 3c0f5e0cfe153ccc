// Stand-in for the Unity engine, written from the scripts' calls: the keyboard, as the host presses and releases keys.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum KeyCode { Space, Return, UpArrow, DownArrow, LeftArrow, RightArrow, A, D, F, R }

    public static class Input
    {
        internal static readonly HashSet<KeyCode> held = new HashSet<KeyCode>(), down = new HashSet<KeyCode>();

        public static bool GetKey(KeyCode key) => held.Contains(key);
        public static bool GetKey(string name) => held.Contains(Enum.Parse<KeyCode>(name, true));
        public static bool GetKeyDown(KeyCode key) => down.Contains(key);

        // The only axis the scripts read is "Horizontal".
        public static float GetAxisRaw(string axisName) =>
            (held.Contains(KeyCode.D) || held.Contains(KeyCode.RightArrow) ? 1 : 0) - (held.Contains(KeyCode.A) || held.Contains(KeyCode.LeftArrow) ? 1 : 0);
        public static float GetAxis(string axisName) => GetAxisRaw(axisName);
    }
}
