// Stand-in for Unity's Component and Behaviour: the owner object, lookups and the enabled flag.

namespace UnityEngine
{
    /// <summary>
    /// A part is live while not destroyed, enabled and active in the hierarchy; Sync calls OnLive
    /// only when that changes, and enabled set during scene building waits for the scene loader's
    /// sync.
    /// </summary>
    public class Component : Object
    {
        internal GameObject gameObjectRef;
        internal bool live;

        public GameObject gameObject { get { return gameObjectRef; } }
        public Transform transform { get { return gameObjectRef?.transform; } }

        public override string name
        {
            get { return gameObjectRef?.name; }
            set { gameObjectRef.name = value; }
        }

        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }

        public void SendMessage(string methodName, SendMessageOptions options) { gameObject.SendMessage(methodName, null, options); }
        public void SendMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
        {
            gameObject.SendMessage(methodName, value, options);
        }
        public void SendMessageUpwards(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
        {
            gameObject.SendMessageUpwards(methodName, value, options);
        }

        internal virtual bool IsEnabled { get { return true; } }

        // Brings the engine's view (enabled and active) up to date; parts react through OnLive.
        internal virtual void Sync()
        {
            bool want = !destroyed && IsEnabled && gameObject.activeInHierarchy;
            if (want == live) return;
            live = want;
            OnLive(want);
        }

        internal virtual void OnLive(bool on) { }
    }

    public class Behaviour : Component
    {
        internal bool enabledValue = true;

        public bool enabled
        {
            get { return enabledValue; }
            set
            {
                if (enabledValue == value) return;
                enabledValue = value;
                if (gameObjectRef != null && !destroyed && !Engine.building) Sync();
            }
        }

        public bool isActiveAndEnabled { get { return enabledValue && gameObject.activeInHierarchy; } }

        internal override bool IsEnabled { get { return enabledValue; } }
    }
}
