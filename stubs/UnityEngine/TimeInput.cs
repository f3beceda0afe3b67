// Stand-in for Unity's Time, Input, KeyCode, Screen and Camera (orthographic, 720 x 1280 screen).
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class Time
    {
        internal const float frame = 1f / 60f;
        internal static bool inFixed;

        public static float timeScale = 1f;
        public static float fixedDeltaTime = 0.02f;
        /// <summary>
        /// A frame always lasts 1/60 s times timeScale here, unlike Unity, where deltaTime follows
        /// the real frame time.
        /// </summary>
        public static float deltaTime { get { return inFixed ? fixedDeltaTime : frame * timeScale; } }
        public static float time { get; internal set; }
        public static float unscaledTime { get; internal set; }
        public static int frameCount { get; internal set; }

        internal static void Reset()
        {
            timeScale = 1f;
            fixedDeltaTime = 0.02f;
            time = unscaledTime = 0;
            frameCount = 0;
            inFixed = false;
        }
    }

    public enum KeyCode { Escape = 27 }

    public static class Input
    {
        internal static Vector3 mouse;
        internal static bool down, up;
        internal static readonly HashSet<KeyCode> keysUp = new HashSet<KeyCode>();

        public static Vector3 mousePosition { get { return mouse; } }
        public static bool GetMouseButtonDown(int button) { return button == 0 && down; }
        public static bool GetMouseButtonUp(int button) { return button == 0 && up; }
        public static bool GetKeyUp(KeyCode key) { return keysUp.Contains(key); }

        internal static void Reset()
        {
            mouse = new Vector3(0, 0, 0);
            down = up = false;
            keysUp.Clear();
        }
    }

    public static class Screen
    {
        /// <summary>
        /// The screen is fixed at 720 x 1280 here, unlike Unity, which reports the real display
        /// size.
        /// </summary>
        public static int width { get { return 720; } }
        public static int height { get { return 1280; } }
    }

    public class Camera : Behaviour
    {
        public float orthographicSize = 5f;
        public Color backgroundColor;

        public float aspect { get { return (float)Screen.width / Screen.height; } }

        public static Camera main
        {
            get { return Engine.components.OfType<Camera>().FirstOrDefault(c => c.isActiveAndEnabled && c.gameObject.tag == "MainCamera" && !c.destroyed); }
        }

        public Vector3 ScreenToWorldPoint(Vector3 screen)
        {
            Vector3 p = transform.position;
            return new Vector3(p.x + (screen.x / Screen.width - 0.5f) * 2 * orthographicSize * aspect,
                p.y + (screen.y / Screen.height - 0.5f) * 2 * orthographicSize, p.z + screen.z);
        }
    }
}
