// Stand-in for the Unity engine's player loop: not Unity. The host builds a scene's objects, sets
// their public fields, then calls Frame (or the pointer and key helpers, which run frames) as the
// engine would each frame, and reads what happened: the log, the scene asked for, a quit.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;

namespace UnityEngine
{
    public static class Engine
    {
        /// <summary>Engine seconds that one frame takes.</summary>
        const float step = 0.02f;

        internal static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<Routine> routines = new List<Routine>();
        internal static double time, levelStart;
        static int frame;
        static GameObject grabbed;
        internal static int? loading;

        /// <summary>Debug.Log lines, animator triggers and bools, scene requests, a quit and the exceptions the scripts threw.</summary>
        public static readonly List<string> log = new List<string>();
        /// <summary>The scene index the last scene asked for when it ended.</summary>
        public static int? scene;
        public static bool quit;

        internal class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator body;
            public double until;
            public int frame;
        }

        /// <summary>Ends the scene as a load does, and forgets what the host read of the one before.</summary>
        public static void NewScene()
        {
            EndScene();
            scene = null;
            quit = false;
            log.Clear();
        }

        static void EndScene()
        {
            foreach (GameObject o in objects.ToArray())
                Object.Destroy(o);
            routines.Clear();
            grabbed = null;
            loading = null;
            levelStart = time;
        }

        /// <summary>One frame: Awake and Start, trigger contacts, pointer messages, Update, then coroutines.</summary>
        public static void Frame()
        {
            time += step;
            frame++;
            foreach (MonoBehaviour b in Behaviours())
                if (!b.awoken && b.Alive && b.gameObject.activeInHierarchy)
                {
                    b.awoken = true;
                    Send(b.gameObject, "Awake", b);
                }
            foreach (MonoBehaviour b in Behaviours())
                if (!b.started && b.Alive && b.enabled && b.gameObject.activeInHierarchy)
                {
                    b.started = true;
                    Send(b.gameObject, "Start", b);
                }

            List<Collider2D> colliders = Colliders();
            for (int i = 0; i < colliders.Count; i++)
                for (int j = i + 1; j < colliders.Count; j++)
                    if (colliders[i].bounds.Intersects(colliders[j].bounds))
                    {
                        Send(colliders[i].gameObject, "OnTriggerStay2D", null, colliders[j]);
                        Send(colliders[j].gameObject, "OnTriggerStay2D", null, colliders[i]);
                    }

            if (Input.down)
            {
                Vector2 point = Input.mousePosition;
                Collider2D hit = Colliders().Find(c => c.bounds.Intersects(new Bounds(point, new Vector2(0, 0))));
                grabbed = hit ? hit.gameObject : null;
                Send(grabbed, "OnMouseDown");
            }
            else if (Input.held)
                Send(grabbed, "OnMouseDrag");
            if (Input.up)
            {
                Send(grabbed, "OnMouseUp");
                grabbed = null;
            }

            foreach (MonoBehaviour b in Behaviours())
                if (b.started && b.Alive && b.enabled && b.gameObject.activeInHierarchy)
                    Send(b.gameObject, "Update", b);

            foreach (Routine r in routines.ToArray())
                if (r.frame < frame && time + 1e-6 >= r.until)
                {
                    routines.Remove(r);
                    Step(r);
                }

            Input.down = Input.up = false;
            Input.keys.Clear();
            if (loading != null)
            {
                scene = loading;
                EndScene();
            }
        }

        /// <summary>Runs frames for that many engine seconds; with realTime the wall clock passes too.</summary>
        public static void Run(float seconds, bool realTime = false)
        {
            double end = time + seconds - 1e-6;
            while (time < end)
            {
                if (realTime)
                    Thread.Sleep((int)(step * 1000));
                Frame();
            }
        }

        /// <summary>Presses the left button at a screen point, for one frame.</summary>
        public static void Press(float x, float y)
        {
            Input.mousePosition = new Vector3(x, y, 0);
            Input.down = Input.held = true;
            Frame();
        }

        /// <summary>Moves the pointer to a screen point in a straight line over that many frames.</summary>
        public static void MoveTo(float x, float y, int frames = 5)
        {
            Vector3 from = Input.mousePosition;
            for (int i = 1; i <= frames; i++)
            {
                Input.mousePosition = new Vector3(from.x + (x - from.x) * i / frames, from.y + (y - from.y) * i / frames, 0);
                Frame();
            }
        }

        public static void Release()
        {
            Input.held = false;
            Input.up = true;
            Frame();
        }

        /// <summary>Presses a key for one frame.</summary>
        public static void Key(KeyCode key)
        {
            Input.keys.Add(key);
            Frame();
        }

        internal static void Step(Routine r)
        {
            if (!r.owner.Alive || !r.owner.gameObject.activeInHierarchy)
                return;
            try
            {
                if (!r.body.MoveNext())
                    return;
            }
            catch (Exception e)
            {
                log.Add("Exception: " + e);
                return;
            }
            r.frame = frame;
            r.until = r.body.Current is WaitForSeconds wait ? time + wait.seconds : 0;
            routines.Add(r);
        }

        internal static void Stop(MonoBehaviour owner) => routines.RemoveAll(r => r.owner == owner);

        static List<MonoBehaviour> Behaviours()
        {
            List<MonoBehaviour> all = new List<MonoBehaviour>();
            foreach (GameObject o in objects.ToArray())
                foreach (Component c in o.components.ToArray())
                    if (c is MonoBehaviour b)
                        all.Add(b);
            return all;
        }

        static List<Collider2D> Colliders()
        {
            List<Collider2D> all = new List<Collider2D>();
            foreach (GameObject o in objects)
                foreach (Component c in o.components)
                    if (c is Collider2D col && col.Alive && col.enabled && o.activeInHierarchy)
                        all.Add(col);
            return all;
        }

        /// <summary>Calls the message on one behaviour, or on every active, enabled behaviour of the object.
        /// An exception is logged and the frame goes on.</summary>
        static void Send(GameObject target, string message, MonoBehaviour only = null, params object[] args)
        {
            if (!target || !target.activeInHierarchy)
                return;
            foreach (Component c in target.components.ToArray())
            {
                if (!(c is MonoBehaviour b) || only != null && b != only || only == null && (!b.Alive || !b.enabled))
                    continue;
                MethodInfo method = b.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                if (method == null || method.GetParameters().Length != args.Length)
                    continue;
                try
                {
                    method.Invoke(b, args);
                }
                catch (TargetInvocationException e)
                {
                    log.Add("Exception: " + e.InnerException);
                }
            }
        }
    }
}
