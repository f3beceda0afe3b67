// Stand-in for Unity's plain parts: Animator, ParticleSystem, AudioSource, renderers, Sprite, TextMesh, UI and UnityEvent.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Sprite : Object
    {
        public Sprite(string name) { this.name = name; }
    }

    public class Animator : Behaviour
    {
        /// <summary>
        /// Both setters ignore their arguments in this stub. Unity's Animator stores the parameter
        /// for its state machine.
        /// </summary>
        public void SetTrigger(string name) { }
        public void SetBool(string name, bool value) { }
    }

    // Plays for duration seconds of game time (or until Stop); plays on activation if playOnAwake.
    public class ParticleSystem : Component
    {
        public float duration = 1f;
        public bool playOnAwake = true;
        bool playing;
        float startTime;

        public bool isPlaying { get { return playing && Time.time - startTime < duration; } }
        public bool isStopped { get { return !isPlaying; } }

        public void Play(bool withChildren = true)
        {
            if (!gameObject.activeInHierarchy) return;
            playing = true;
            startTime = Time.time;
            if (withChildren) foreach (ParticleSystem ps in Children()) ps.Play(false);
        }

        public void Stop(bool withChildren = true)
        {
            playing = false;
            if (withChildren) foreach (ParticleSystem ps in Children()) ps.Stop(false);
        }

        ParticleSystem[] Children() { return transform.GetComponentsInChildren<ParticleSystem>(true).Where(p => p != this).ToArray(); }

        internal override void OnLive(bool on)
        {
            if (on && playOnAwake) Play(false);
            if (!on) playing = false;
        }
    }

    // No sound: a looping source plays until Stop, another for about a second of real time.
    public class AudioSource : Behaviour
    {
        public bool loop, mute;
        bool playing;
        float startTime;

        public bool isPlaying { get { return playing && (loop || Time.unscaledTime - startTime < 1f); } }

        public void Play()
        {
            if (!enabled || !gameObject.activeInHierarchy) return;
            playing = true;
            startTime = Time.unscaledTime;
        }

        public void Stop() { playing = false; }

        internal override void OnLive(bool on) { if (!on) playing = false; }
    }

    public class Renderer : Behaviour
    {
        public int sortingOrder;
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
        public Color color = new Color(1, 1, 1, 1);
    }

    public class MeshRenderer : Renderer { }

    public class Canvas : Behaviour
    {
        public Camera worldCamera;
    }

    public class TextMesh : Component
    {
        public string text = "";
    }
}

namespace UnityEngine.UI
{
    public class Graphic : Behaviour
    {
        public Color color = new Color(1, 1, 1, 1);
    }

    public class Text : Graphic
    {
        public string text = "";
    }

    public class Image : Graphic
    {
        public Sprite sprite;
        public float fillAmount = 1f;
    }

    public class Button : Behaviour { }
}

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    [Serializable]
    public class UnityEvent
    {
        readonly List<UnityAction> listeners = new List<UnityAction>();

        public void AddListener(UnityAction call) { listeners.Add(call); }

        public void Invoke()
        {
            foreach (UnityAction call in listeners.ToArray()) call();
        }
    }
}
