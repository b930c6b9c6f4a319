// Stand-in for Control Freak 2's input: the host presses keys, or their on-screen buttons, a frame at a time.
using System.Collections.Generic;
using UnityEngine;

namespace ControlFreak2
{
    public static class CF2Input
    {
        static readonly HashSet<KeyCode> pressed = new HashSet<KeyCode>();

        /// <summary>
        /// True in the frame in which the key, or the on-screen button mapped to it, went down.
        /// </summary>
        public static bool GetKeyDown(KeyCode key)
        {
            return pressed.Contains(key);
        }

        public static void PressKey(KeyCode key)
        {
            pressed.Add(key);
        }

        public static void EndFrame()
        {
            pressed.Clear();
        }
    }
}
