// Stand-in for the Unity engine: the frame loop. The host (the example, or a test) adds the scenes,
// gives the input and runs the frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        /// <summary>Seconds of game time that one frame adds at time scale 1.</summary>
        public const float FrameTime = 0.02f;
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static readonly HashSet<(Collider, Collider)> contacts = new HashSet<(Collider, Collider)>();

        internal class Coroutine
        {
            public IEnumerator routine;
            public float resumeAt;
        }

        /// <summary>Adds a scene in build order; build creates its objects when it loads.</summary>
        public static void AddScene(string name, Action build) => Application.scenes.Add(new KeyValuePair<string, Action>(name, build));

        /// <summary>A key press for the next frame.</summary>
        public static void PressKey(KeyCode key) => Input.key = key;

        /// <summary>A left click at this screen point for the next frame.</summary>
        public static void Click(float x, float y)
        {
            Input.mousePosition = new Vector3(x, y, 0);
            Input.click = true;
        }

        /// <summary>Back to a fresh start: no objects, scenes or saved progress, time running.</summary>
        public static void Reset()
        {
            objects.Clear();
            coroutines.Clear();
            contacts.Clear();
            Application.scenes.Clear();
            Application.pending = null;
            Application.loadedLevel = -1;
            Application.loadedLevelName = null;
            PlayerPrefs.DeleteAll();
            Time.time = 0;
            Time.timeScale = 1;
            AudioListener.pause = false;
            Input.key = null;
            Input.click = false;
        }

        public static void Frames(int count)
        {
            for (int i = 0; i < count; i++) Frame();
        }

        public static void Frame()
        {
            List<Coroutine> waiting = coroutines.ToList();
            Time.time += FrameTime * Time.timeScale;
            foreach (MonoBehaviour script in Active<MonoBehaviour>().Where(s => !s.started))
            {
                script.started = true;
                Send(script, "Awake");
                // UnityScript's Main runs when the script loads.
                Send(script, "Main");
                Send(script, "Start");
            }
            foreach (MonoBehaviour script in Active<MonoBehaviour>().Where(s => s.enabled)) Send(script, "FixedUpdate");
            List<Collider> colliders = Active<Collider>();
            var touching = new HashSet<(Collider, Collider)>();
            for (int i = 0; i < colliders.Count; i++)
            {
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    (Collider, Collider) pair = (colliders[i], colliders[j]);
                    if (!Overlap(colliders[i], colliders[j])) continue;
                    touching.Add(pair);
                    if (contacts.Contains(pair)) continue;
                    Enter(colliders[i], colliders[j]);
                    Enter(colliders[j], colliders[i]);
                }
            }
            contacts.Clear();
            contacts.UnionWith(touching);
            Camera camera = Camera.main;
            if (Input.click && camera != null && Physics.Raycast(camera.ScreenPointToRay(Input.mousePosition), out RaycastHit hit, float.PositiveInfinity))
            {
                SendAll(hit.collider.gameObject, "OnMouseDown");
            }
            foreach (MonoBehaviour script in Active<MonoBehaviour>().Where(s => s.enabled)) Send(script, "Update");
            foreach (Coroutine coroutine in waiting)
            {
                if (Time.time >= coroutine.resumeAt) Step(coroutine);
            }
            Input.key = null;
            Input.click = false;
            Application.LoadPending();
        }

        internal static void StartCoroutine(IEnumerator routine) => Step(new Coroutine { routine = routine });

        internal static List<T> Active<T>() => objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components).OfType<T>().ToList();

        private static bool Overlap(Collider a, Collider b)
        {
            for (int axis = 0; axis < 3; axis++)
            {
                if (Math.Abs(a.transform.position[axis] - b.transform.position[axis]) >= (a.size[axis] + b.size[axis]) / 2) return false;
            }
            return true;
        }

        private static void Enter(Collider self, Collider other)
        {
            if (self.isTrigger || other.isTrigger) SendAll(self.gameObject, "OnTriggerEnter", other);
            else SendAll(self.gameObject, "OnCollisionEnter", new Collision(other.transform));
        }

        private static void SendAll(GameObject target, string message, params object[] args)
        {
            foreach (MonoBehaviour script in target.components.OfType<MonoBehaviour>().ToList()) Send(script, message, args);
        }

        /// <summary>
        /// Calls the message by name, public or not. One that returns IEnumerator runs as a
        /// coroutine; an exception is logged and the frame goes on.
        /// </summary>
        private static void Send(MonoBehaviour script, string message, params object[] args)
        {
            MethodInfo method = script.GetType().GetMethod(message, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
            if (method == null || method.GetParameters().Length != args.Length) return;
            try
            {
                if (method.Invoke(script, args) is IEnumerator routine) StartCoroutine(routine);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogError(e.InnerException);
            }
        }

        /// <summary>Runs the coroutine to its next yield; WaitForSeconds waits in game time.</summary>
        private static void Step(Coroutine coroutine)
        {
            coroutines.Remove(coroutine);
            try
            {
                if (!coroutine.routine.MoveNext()) return;
            }
            catch (Exception e)
            {
                Debug.LogError(e);
                return;
            }
            coroutine.resumeAt = Time.time + (coroutine.routine.Current is WaitForSeconds wait ? wait.seconds : 0);
            coroutines.Add(coroutine);
        }
    }
}
