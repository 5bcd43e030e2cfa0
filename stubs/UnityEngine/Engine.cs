// Stand-in for the Unity engine: the player loop (Awake, Start, Update, coroutines, destroys) and
// scene loading, which the player drives frame by frame.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        public static List<GameObject> roots = new List<GameObject>();
        public static Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        public static bool quit;
        internal static HashSet<GameObject> kept = new HashSet<GameObject>();
        internal static List<(GameObject target, double due)> destroys = new List<(GameObject, double)>();
        internal static List<Coroutine> coroutines = new List<Coroutine>();
        internal static double time;
        internal static int frame;
        internal static string sceneToLoad;

        public static void Reset()
        {
            roots.Clear();
            scenes.Clear();
            kept.Clear();
            destroys.Clear();
            coroutines.Clear();
            time = 0;
            frame = 0;
            quit = false;
            sceneToLoad = null;
            Time.timeScale = 1;
            Cursor.visible = true;
            Input.Clear();
            PlayerPrefs.Unload();
            Steamworks.SteamUserStats.Reset();
        }

        public static IEnumerable<GameObject> All()
        {
            return roots.ToArray().SelectMany(Tree);
        }

        public static IEnumerable<GameObject> Tree(GameObject root)
        {
            yield return root;
            foreach (Transform child in root.transform.children.ToArray())
            {
                foreach (GameObject o in Tree(child.gameObject))
                {
                    yield return o;
                }
            }
        }

        public static void LoadScene(string name)
        {
            if (!scenes.ContainsKey(name))
            {
                Console.Error.WriteLine("Scene '" + name + "' couldn't be loaded because it has not been added to the build settings.");
                return;
            }
            foreach (GameObject root in roots.ToArray().Where(r => !kept.Contains(r)))
            {
                DestroyNow(root);
            }
            scenes[name]();
            Console.WriteLine("Loaded scene " + name);
            foreach (GameObject root in roots.ToArray())
            {
                Wake(root);
            }
        }

        public static void Frame(float seconds)
        {
            if (sceneToLoad != null)
            {
                string name = sceneToLoad;
                sceneToLoad = null;
                LoadScene(name);
            }
            Time.deltaTime = seconds * Time.timeScale;
            time += Time.deltaTime;
            frame++;
            // Only Awake, Start and Update reach scripts here. Unity also sends messages such as
            // OnEnable, LateUpdate and OnDestroy, and these are never called in this stub.
            List<Behaviour> behaviours = All().Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<Behaviour>()).ToList();
            foreach (Behaviour behaviour in behaviours.Where(b => Runs(b) && !b.started))
            {
                behaviour.started = true;
                Send(behaviour, "Start");
            }
            foreach (Behaviour behaviour in behaviours.Where(b => b.started))
            {
                if (Runs(behaviour))
                {
                    Send(behaviour, "Update");
                }
            }
            foreach (Coroutine coroutine in coroutines.ToArray())
            {
                if (!coroutine.stopped && coroutine.frame < frame && time >= coroutine.resumeAt)
                {
                    Step(coroutine);
                }
            }
            coroutines.RemoveAll(c => c.stopped);
            foreach (var entry in destroys.Where(d => time >= d.due).ToList())
            {
                destroys.Remove(entry);
                DestroyNow(entry.target);
            }
        }

        static bool Runs(Behaviour behaviour)
        {
            return !behaviour.destroyed && behaviour.enabled && behaviour.gameObject.activeInHierarchy;
        }

        internal static void Wake(GameObject gameObject)
        {
            if (!gameObject.activeInHierarchy)
            {
                return;
            }
            foreach (Behaviour behaviour in gameObject.components.OfType<Behaviour>().Where(b => !b.awoken).ToList())
            {
                behaviour.awoken = true;
                Send(behaviour, "Awake");
            }
            foreach (Transform child in gameObject.transform.children.ToArray())
            {
                Wake(child.gameObject);
            }
        }

        internal static void Send(Component component, string message)
        {
            MethodInfo method = component.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
            if (method == null)
            {
                return;
            }
            try
            {
                method.Invoke(component, null);
            }
            catch (TargetInvocationException e)
            {
                Report(e.InnerException);
            }
        }

        public static void Report(Exception e)
        {
            string where = (e.StackTrace ?? "").Split('\n').Select(l => l.Trim()).FirstOrDefault(l => !l.StartsWith("at UnityEngine.") && !l.StartsWith("at System.")) ?? "";
            where = where == "" ? "" : " " + where;
            Console.Error.WriteLine(e.GetType().Name + ": " + e.Message + where);
        }

        internal static void Step(Coroutine coroutine)
        {
            bool more;
            try
            {
                more = coroutine.routine.MoveNext();
            }
            catch (Exception e)
            {
                Report(e);
                more = false;
            }
            if (!more)
            {
                coroutine.stopped = true;
                return;
            }
            WaitForSeconds wait = coroutine.routine.Current as WaitForSeconds;
            // Only WaitForSeconds delays a coroutine. Any other yielded value, including a
            // Coroutine, resumes it on the next frame, whereas Unity waits for a yielded Coroutine
            // to finish.
            coroutine.resumeAt = time + (wait == null ? 0 : wait.seconds);
            coroutine.frame = frame;
        }

        internal static void StopInactive()
        {
            foreach (Coroutine coroutine in coroutines)
            {
                GameObject owner = coroutine.owner.owner;
                if (owner.destroyed || !owner.activeInHierarchy)
                {
                    coroutine.stopped = true;
                }
            }
        }

        static void DestroyNow(GameObject gameObject)
        {
            if (gameObject.destroyed)
            {
                return;
            }
            Transform transform = gameObject.transform;
            Transform parent = transform.parent;
            foreach (GameObject o in Tree(gameObject).ToList())
            {
                o.destroyed = true;
                foreach (Component component in o.components)
                {
                    component.destroyed = true;
                }
            }
            if (parent == null)
            {
                roots.Remove(gameObject);
            }
            else
            {
                parent.children.Remove(transform);
            }
            kept.Remove(gameObject);
            foreach (Coroutine coroutine in coroutines.Where(c => c.owner.destroyed))
            {
                coroutine.stopped = true;
            }
        }
    }
}
