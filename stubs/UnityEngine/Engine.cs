// Stand-in for the Unity engine: behaviours, coroutines and the frame loop that the host in
// example/ drives. Not Unity's code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public class MonoBehaviour : Component
    {
        internal bool awoken, started;

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            var coroutine = new Coroutine { owner = this, routine = routine };
            Engine.Step(coroutine);
            return coroutine;
        }

        public Coroutine StartCoroutine(string methodName)
        {
            return StartCoroutine((IEnumerator)Engine.Invoke(this, methodName));
        }

        public void StopAllCoroutines()
        {
            Engine.coroutines.RemoveAll(c => c.owner == this);
        }

        internal override Component Copy(GameObject owner)
        {
            var copy = (MonoBehaviour)base.Copy(owner);
            copy.awoken = copy.started = false;
            return copy;
        }
    }

    public class Coroutine
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal double resumeAt;
        internal int lastFrame;
    }

    public class WaitForSeconds
    {
        internal float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public class SerializeField : Attribute
    {
    }

    /// <summary>
    /// The frame loop. The host builds a scene (setting the scripts' fields), then calls RunFrame
    /// once a frame.
    /// </summary>
    public static class Engine
    {
        internal static List<GameObject> objects = new List<GameObject>();
        public static IReadOnlyList<GameObject> sceneObjects => objects;
        internal static List<Coroutine> coroutines = new List<Coroutine>();
        internal static List<GameObject> toDestroy = new List<GameObject>();
        internal static Action onUpdate;
        internal static int frame;

        /// <summary>
        /// Takes the object and its children out of the scene, to serve as a prefab for Instantiate.
        /// </summary>
        public static GameObject Prefab(GameObject go)
        {
            go.Remove();
            go.destroyed = false;
            return go;
        }

        public static void RunFrame()
        {
            Input.NextFrame();
            StartBehaviours();
            foreach (var b in Behaviours().Where(b => b.started && b.gameObject.activeInHierarchy))
            {
                Invoke(b, "Update");
            }
            onUpdate?.Invoke();
            foreach (var c in coroutines.ToList())
            {
                if (c.owner.gameObject.destroyed || !c.owner.gameObject.activeInHierarchy)
                {
                    coroutines.Remove(c);
                }
                else if (c.lastFrame < frame && Time.now >= c.resumeAt && coroutines.Remove(c))
                {
                    Step(c);
                }
            }
            foreach (var go in toDestroy.ToList())
            {
                Object.DestroyImmediate(go);
            }
            toDestroy.Clear();
            SceneManager.EndFrame();
            Time.now += Time.deltaTime;
            frame++;
        }

        /// <summary>
        /// Awake, then Start, of each behaviour on an active object that has not had it; objects made
        /// during a Start get theirs too. A loaded scene gets this at once.
        /// </summary>
        internal static void StartBehaviours()
        {
            bool started = true;
            while (started)
            {
                started = false;
                foreach (var b in Behaviours().Where(b => !b.awoken && b.gameObject.activeInHierarchy))
                {
                    b.awoken = true;
                    Invoke(b, "Awake");
                }
                foreach (var b in Behaviours().Where(b => b.awoken && !b.started && b.gameObject.activeInHierarchy))
                {
                    b.started = started = true;
                    Invoke(b, "Start");
                }
            }
        }

        /// <summary>
        /// Destroys every object and stops every coroutine, before a new scene is built.
        /// </summary>
        internal static void Clear()
        {
            foreach (var go in objects.ToList())
            {
                go.Remove();
            }
            coroutines.Clear();
            toDestroy.Clear();
        }

        internal static void Step(Coroutine c)
        {
            if (!c.routine.MoveNext())
            {
                return;
            }
            c.lastFrame = frame;
            c.resumeAt = c.routine.Current is WaitForSeconds wait ? Time.now + wait.seconds : 0;
            coroutines.Add(c);
        }

        static List<MonoBehaviour> Behaviours()
        {
            return objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
        }

        internal static object Invoke(MonoBehaviour b, string method)
        {
            var info = b.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
            return info?.Invoke(b, BindingFlags.DoNotWrapExceptions, null, null, null);
        }
    }
}
