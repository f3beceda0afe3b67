// Stand-in for Unity's UnityEngine.SceneManagement: scenes built by the host's registered builders, loaded at frame end.
using System;
using System.Linq;

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode { Single }

    public struct Scene
    {
        public int buildIndex { get; internal set; }
    }

    public static class SceneManager
    {
        public static event Action<Scene, LoadSceneMode> sceneLoaded;
        static Scene active = new Scene { buildIndex = -1 };
        internal static int? pending;

        public static Scene GetActiveScene() { return active; }

        public static void LoadScene(int sceneBuildIndex) { pending = sceneBuildIndex; }

        internal static void Reset()
        {
            sceneLoaded = null;
            pending = null;
            active = new Scene { buildIndex = -1 };
        }

        // Every root not kept by DontDestroyOnLoad goes, the scene is built, then its objects wake and sceneLoaded is raised.
        internal static void Load(int index, Action build)
        {
            pending = null;
            foreach (GameObject root in Engine.objects.Where(o => !o.destroyed && o.transform.parent == null && !o.keep).ToArray())
                Object.Destroy(root);
            active = new Scene { buildIndex = index };
            Engine.building = true;
            try { build(); }
            finally { Engine.building = false; }
            foreach (Component c in Engine.components.ToArray())
                if (!c.destroyed && c.gameObject.activeInHierarchy) c.Sync();
            if (sceneLoaded == null) return;
            foreach (Action<Scene, LoadSceneMode> handler in sceneLoaded.GetInvocationList())
            {
                try { handler(active, LoadSceneMode.Single); }
                catch (Exception e) { Host.Report(e); }
            }
        }
    }
}
