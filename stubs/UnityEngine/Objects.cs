// Stand-in for the Unity engine's objects and components: not Unity, only the members the game's
// scripts use, plus the fields a host sets to build a scene (Collider2D.size, Transform.parent,
// AudioClip.length) and reads back (Animator.triggers and bools, AudioSource.plays).
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destroyed;

        internal virtual bool Alive => !destroyed;

        public static void Destroy(Object obj)
        {
            obj.destroyed = true;
            if (obj is GameObject go)
            {
                Engine.objects.Remove(go);
                foreach (GameObject child in Engine.objects.FindAll(o => ReferenceEquals(o.transform.parent, go.transform)))
                    Destroy(child);
            }
        }

        static bool Exists(Object o) => !ReferenceEquals(o, null) && o.Alive;

        // A destroyed object compares equal to null and tests false, as in the engine.
        public static implicit operator bool(Object o) => Exists(o);
        public static bool operator ==(Object a, Object b) => Exists(a) || Exists(b) ? ReferenceEquals(a, b) : true;
        public static bool operator !=(Object a, Object b) => !(a == b);
        public override bool Equals(object other) => other is Object o && this == o;
        public override int GetHashCode() => base.GetHashCode();
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        bool active = true;

        public GameObject(string name = "GameObject")
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public Transform transform { get; }
        public GameObject gameObject => this;
        public bool activeSelf => active;
        public bool activeInHierarchy => active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value) => active = value;

        /// <summary>Awake and Start come at the next frame, so the host can set the public fields first.</summary>
        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this, name = name };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>()
        {
            foreach (Component c in components)
                if (c is T found && c.Alive)
                    return found;
            throw new MissingComponentException("There is no '" + typeof(T).Name + "' attached to the \"" + name + "\" game object");
        }

        /// <summary>Finds active objects only.</summary>
        public static GameObject Find(string name) => Engine.objects.Find(o => o.name == name && o.activeInHierarchy);
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        internal override bool Alive => !destroyed && !gameObject.destroyed;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        /// <summary>Runs the coroutine to its first yield at once; the loop goes on with it each frame.</summary>
        public void StartCoroutine(IEnumerator routine) => Engine.Step(new Engine.Routine { owner = this, body = routine });

        public void StopAllCoroutines() => Engine.Stop(this);

        public static void print(object message) => Debug.Log(message);
    }

    public class Transform : Component
    {
        /// <summary>The parent's position moves this one with it.</summary>
        public Transform parent;
        public Vector3 localPosition;
        public Vector3 localScale = new Vector3(1, 1, 1);
        public Vector3 eulerAngles;

        public Vector3 position
        {
            get => parent == null ? localPosition : new Vector3(parent.position.x + localPosition.x, parent.position.y + localPosition.y, parent.position.z + localPosition.z);
            set => localPosition = parent == null ? value : new Vector3(value.x - parent.position.x, value.y - parent.position.y, value.z - parent.position.z);
        }
    }

    /// <summary>A box: its bounds stand on its transform, and a disabled one intersects nothing.</summary>
    public class Collider2D : Behaviour
    {
        public Vector2 size = new Vector2(1, 1);

        public Bounds bounds => enabled ? new Bounds(transform.position, size) : Bounds.none;
    }

    public class Animator : Behaviour
    {
        public readonly List<string> triggers = new List<string>();
        public readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();

        public void SetTrigger(string name)
        {
            triggers.Add(name);
            Engine.log.Add(gameObject.name + " animator: " + name);
        }

        public void SetBool(string name, bool value)
        {
            bools[name] = value;
            Engine.log.Add(gameObject.name + " animator: " + name + " = " + value);
        }
    }

    /// <summary>A sound plays for its clip's length; without a clip it ends at once.</summary>
    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public int plays;
        double end;

        public bool isPlaying => Engine.time < end;

        public void Play() => PlayDelayed(0);

        public void PlayDelayed(float delay)
        {
            plays++;
            end = Engine.time + delay + (clip == null ? 0 : clip.length);
        }

        public void PlayOneShot(AudioClip clip, float volumeScale) => plays++;

        public void Stop() => end = 0;
    }

    public class SpriteRenderer : Component
    {
        public Sprite sprite;
        public Color color = new Color(1, 1, 1, 1);
    }

    public class Sprite : Object
    {
    }

    public class AudioClip : Object
    {
        public float length;
    }

    /// <summary>Screen and world units are the same here.</summary>
    public class Camera
    {
        public static readonly Camera main = new Camera();

        public Vector3 ScreenToWorldPoint(Vector3 position) => position;
    }

    public class MissingComponentException : Exception
    {
        public MissingComponentException(string message) : base(message)
        {
        }
    }
}
