// Stand-in for the engine's player loop, scene loading and messages, driven by the host program
// (host/) and the tests: they register the scene builders, load a scene and run the frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.Advertisements;
using UnityEngine.Purchasing;

namespace UnityEngine
{
    public static class Engine
    {
        static readonly Dictionary<int, Action> scenes = new Dictionary<int, Action>();
        static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly List<Object> destroyQueue = new List<Object>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        static bool loading;
        static int? pendingScene;
        static AsyncOperation pendingAsync;
        internal static int activeScene = -1;
        internal static double time;
        internal static int frame;
        internal static readonly List<Vector2> touches = new List<Vector2>();
        internal static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();

        /// <summary>Set by Application.Quit: the host's loop ends.</summary>
        public static bool QuitRequested { get; internal set; }

        /// <summary>Exceptions thrown by the game's messages and coroutines; the frame goes on, as in the engine.</summary>
        public static readonly List<Exception> Errors = new List<Exception>();

        public static IReadOnlyList<GameObject> Objects { get { return objects.Where(o => !o.destroyed).ToList(); } }

        public static void RegisterScene(int buildIndex, Action builder) { scenes[buildIndex] = builder; }

        /// <summary>A fresh world, as a new launch: every object, scene, input and static reference gone.</summary>
        public static void Reset()
        {
            scenes.Clear(); objects.Clear(); behaviours.Clear(); coroutines.Clear(); destroyQueue.Clear();
            touches.Clear(); keysDown.Clear(); Errors.Clear();
            loading = false; pendingScene = null; pendingAsync = null; activeScene = -1;
            time = 0; frame = 0; QuitRequested = false;
            Time.timeScale = 1f; Time.deltaTime = 0f;
            AudioListener.volume = 1f;
            Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
            Advertisement.ResetStandIn();
            UnityPurchasing.ResetStandIn();
            ClearStaticReferences();
        }

        // A new launch starts with every static reference to an engine object or a store empty.
        static void ClearStaticReferences()
        {
            string engine = typeof(Engine).Assembly.GetName().Name;
            foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                if (!assembly.GetReferencedAssemblies().Any(a => a.Name == engine)) continue;
                Type[] types;
                try { types = assembly.GetTypes(); } catch (ReflectionTypeLoadException e) { types = e.Types.Where(t => t != null).ToArray(); }
                foreach (Type type in types)
                {
                    if (type.IsGenericTypeDefinition) continue;
                    foreach (FieldInfo field in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
                        if (!field.IsLiteral && !field.IsInitOnly && (typeof(Object).IsAssignableFrom(field.FieldType) || field.FieldType.IsInterface))
                            field.SetValue(null, null);
                }
            }
        }

        /// <summary>Loads a scene at once: the builder runs, then the Awakes of what it built.</summary>
        public static void Start(int buildIndex) { LoadNow(buildIndex); }

        public static GameObject CreatePrefab(string name) { return new GameObject(name, true); }

        public static void SetTouch(Vector2 position) { touches.Add(position); }
        public static void SetKeyDown(KeyCode key) { keysDown.Add(key); }

        public static GameObject FindActive(string name)
        {
            return objects.FirstOrDefault(o => !o.destroyed && o.name == name && o.activeInHierarchy);
        }

        public static void Pause()
        {
            foreach (MonoBehaviour b in behaviours.ToList())
                if (b.awoken && !b.destroyed && b.gameObject.activeInHierarchy) Send(b, "OnApplicationPause");
        }

        public static void Run(float seconds, float step = 1f / 60f)
        {
            int frames = (int)Math.Round(seconds / step);
            for (int i = 0; i < frames && !QuitRequested; i++) Step(step);
        }

        /// <summary>One frame: Starts, FixedUpdate, Update, coroutines, then destroys and scene loads.</summary>
        public static void Step(float step)
        {
            frame++;
            Time.deltaTime = step * Time.timeScale;
            time += Time.deltaTime;

            foreach (MonoBehaviour b in behaviours.ToList())
                if (b.awoken && !b.started && Runs(b))
                {
                    b.started = true;
                    Send(b, "Start");
                }
            // FixedUpdate runs exactly once per frame in this stub, whatever the step. Unity
            // instead runs it at the fixed timestep, so it may be called zero or several times in
            // a frame.
            foreach (MonoBehaviour b in behaviours.ToList())
                if (b.started && Runs(b)) Send(b, "FixedUpdate");
            // Only Update is sent here; this stub never calls LateUpdate, unlike Unity, which
            // calls it after Update every frame.
            foreach (MonoBehaviour b in behaviours.ToList())
                if (b.started && Runs(b)) Send(b, "Update");

            foreach (Coroutine c in coroutines.ToList())
                if (!c.stopped && frame >= c.resumeAtFrame && time + 1e-6 >= c.resumeAtTime) Advance(c);
            coroutines.RemoveAll(c => c.stopped);

            FlushDestroys();
            if (pendingAsync != null)
            {
                // The async load reaches progress 0.9 on its first frame and completes on a later
                // frame once activation is allowed. In Unity, progress instead rises with the
                // actual loading.
                if (pendingAsync.progress < 0.9f) pendingAsync.progress = 0.9f;
                else if (pendingAsync.allowSceneActivation)
                {
                    AsyncOperation done = pendingAsync;
                    pendingAsync = null;
                    LoadNow(done.scene);
                    done.progress = 1f;
                }
            }
            if (pendingScene.HasValue)
            {
                int index = pendingScene.Value;
                pendingScene = null;
                LoadNow(index);
            }
            touches.Clear();
            keysDown.Clear();
        }

        static bool Runs(MonoBehaviour b) { return !b.destroyed && b.enabled && b.gameObject.activeInHierarchy; }

        internal static void RequestLoad(int index) { pendingScene = index; }

        internal static AsyncOperation RequestLoadAsync(int index)
        {
            pendingAsync = new AsyncOperation { scene = index };
            return pendingAsync;
        }

        static void LoadNow(int index)
        {
            if (!scenes.TryGetValue(index, out Action builder)) throw new ArgumentException("Scene " + index + " is not registered.");
            List<GameObject> doomed = objects.Where(o => !o.destroyed && !o.transform.root.gameObject.keptOnLoad).ToList();
            DestroyNow(doomed);
            activeScene = index;
            loading = true;
            try { builder(); }
            finally { loading = false; }
            foreach (MonoBehaviour b in behaviours.ToList())
                if (!b.awoken && !b.destroyed && b.gameObject.activeInHierarchy) Wake(b);
            FlushDestroys();
        }

        internal static void AddObject(GameObject go) { objects.Add(go); }

        internal static void ComponentAdded(Component component)
        {
            if (!(component is MonoBehaviour b) || component.gameObject.isPrefab) return;
            behaviours.Add(b);
            if (!loading && b.gameObject.activeInHierarchy) Wake(b);
        }

        static void Wake(MonoBehaviour b)
        {
            b.awoken = true;
            Send(b, "Awake");
            if (b.enabled && !b.destroyed && b.gameObject.activeInHierarchy && !b.onEnableCalled)
            {
                b.onEnableCalled = true;
                Send(b, "OnEnable");
            }
        }

        internal static List<GameObject> ActiveSubtree(GameObject root)
        {
            var list = new List<GameObject>();
            Collect(root, list, true);
            return list;
        }

        static void Collect(GameObject go, List<GameObject> list, bool activeOnly)
        {
            if (activeOnly && !go.activeInHierarchy) return;
            list.Add(go);
            foreach (Transform child in go.transform.children.ToList()) Collect(child.gameObject, list, activeOnly);
        }

        internal static void Activated(List<GameObject> nowActive)
        {
            if (loading) return;
            foreach (GameObject go in nowActive)
                foreach (Component c in go.components.ToList())
                    if (c is MonoBehaviour b && !b.destroyed)
                    {
                        if (!b.awoken) Wake(b);
                        else if (b.enabled && !b.onEnableCalled)
                        {
                            b.onEnableCalled = true;
                            Send(b, "OnEnable");
                        }
                    }
        }

        internal static void Deactivated(List<GameObject> wereActive)
        {
            foreach (GameObject go in wereActive)
            {
                if (go.activeInHierarchy) continue;
                foreach (Component c in go.components.ToList())
                    if (c is MonoBehaviour b) Disable(b);
            }
        }

        static void Disable(MonoBehaviour b)
        {
            foreach (Coroutine c in coroutines) if (c.owner == b) c.stopped = true;
            if (b.onEnableCalled)
            {
                b.onEnableCalled = false;
                Send(b, "OnDisable");
            }
        }

        internal static void QueueDestroy(Object obj) { if (!destroyQueue.Contains(obj)) destroyQueue.Add(obj); }

        static void FlushDestroys()
        {
            while (destroyQueue.Count > 0)
            {
                List<Object> queued = destroyQueue.ToList();
                destroyQueue.Clear();
                foreach (Object obj in queued)
                {
                    if (obj.destroyed) continue;
                    if (obj is GameObject go) DestroyNow(new List<GameObject> { go });
                    else if (obj is Component c && !(c is Transform)) DestroyComponent(c);
                }
            }
        }

        static void DestroyNow(List<GameObject> roots)
        {
            var all = new List<GameObject>();
            foreach (GameObject root in roots) if (!all.Contains(root)) Collect(root, all, false);
            foreach (GameObject go in all)
                foreach (Component c in go.components.ToList())
                    if (c is MonoBehaviour b) Disable(b);
            foreach (GameObject go in all)
                foreach (Component c in go.components.ToList())
                    if (c is MonoBehaviour b && b.awoken) Send(b, "OnDestroy");
            foreach (GameObject go in all)
            {
                foreach (Component c in go.components) c.destroyed = true;
                go.destroyed = true;
                objects.Remove(go);
            }
            foreach (GameObject root in roots) root.transform.SetParent(null, false);
            behaviours.RemoveAll(b => b.destroyed);
        }

        static void DestroyComponent(Component c)
        {
            if (c is MonoBehaviour b)
            {
                Disable(b);
                if (b.awoken) Send(b, "OnDestroy");
                behaviours.Remove(b);
            }
            c.destroyed = true;
            c.gameObject.components.Remove(c);
        }

        // ---- messages, found by name (private ones too) and looked up once per type

        internal static MethodInfo FindMethod(Type type, string name)
        {
            if (methods.TryGetValue((type, name), out MethodInfo found)) return found;
            for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
            {
                found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(m => m.Name == name && m.GetParameters().Length <= 1);
                if (found != null) break;
            }
            methods[(type, name)] = found;
            return found;
        }

        static void Send(MonoBehaviour b, string message)
        {
            MethodInfo method = FindMethod(b.GetType(), message);
            if (method == null) return;
            // Any one-parameter message gets true as its argument. Of the messages sent here, only
            // OnApplicationPause takes one, so a pause is always reported and a resume never is,
            // unlike Unity, which sends false when the application resumes.
            object[] args = method.GetParameters().Length == 1 ? new object[] { true } : null;
            try
            {
                object result = method.Invoke(b, args);
                if (result is IEnumerator routine) StartCoroutine(b, routine, null);
            }
            catch (TargetInvocationException e) { Report(e.InnerException); }
        }

        static void Report(Exception e)
        {
            Errors.Add(e);
            Console.Error.WriteLine(e.GetType().Name + ": " + e.Message + Environment.NewLine + e.StackTrace);
        }

        // ---- coroutines

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string name)
        {
            if (owner.destroyed || !owner.gameObject.activeInHierarchy) return null;
            var c = new Coroutine { owner = owner, routine = routine, name = name };
            coroutines.Add(c);
            Advance(c);
            return c;
        }

        static void Advance(Coroutine c)
        {
            bool more;
            try { more = c.routine.MoveNext(); }
            catch (Exception e) { Report(e); more = false; }
            if (!more || c.stopped)
            {
                c.stopped = true;
                return;
            }
            c.resumeAtFrame = frame + 1;
            c.resumeAtTime = c.routine.Current is WaitForSeconds wait ? time + wait.seconds : 0;
        }

        internal static void StopCoroutines(MonoBehaviour owner, string name)
        {
            foreach (Coroutine c in coroutines)
                if (c.owner == owner && c.name == name) c.stopped = true;
        }

        // ---- Instantiate: the object and its children, with a copy of each component's fields

        internal static GameObject Clone(GameObject source, Vector3 position, Quaternion rotation)
        {
            var map = new Dictionary<Object, Object>();
            bool wasLoading = loading;
            loading = true;
            GameObject clone;
            try
            {
                clone = CloneTree(source, map);
                clone.name = source.name + "(Clone)";
                foreach (var pair in map)
                    if (pair.Value is Component copy && !(copy is Transform)) CopyFields((Component)pair.Key, copy, map);
            }
            finally { loading = wasLoading; }
            clone.transform.position = position;
            clone.transform.rotation = rotation;
            if (!loading)
                foreach (GameObject go in ActiveSubtree(clone))
                    foreach (Component c in go.components.ToList())
                        if (c is MonoBehaviour b && !b.awoken) Wake(b);
            return clone;
        }

        static GameObject CloneTree(GameObject source, Dictionary<Object, Object> map)
        {
            var go = new GameObject(source.name) { tag = source.tag, activeFlag = source.activeFlag };
            map[source] = go;
            map[source.transform] = go.transform;
            go.transform.localPosition = source.transform.localPosition;
            go.transform.localScale = source.transform.localScale;
            go.transform.localEulerAngles = source.transform.localEulerAngles;
            foreach (Component c in source.components)
            {
                if (c is Transform) continue;
                var copy = (Component)Activator.CreateInstance(c.GetType(), true);
                copy.gameObject = go;
                go.components.Add(copy);
                map[c] = copy;
                ComponentAdded(copy);
            }
            foreach (Transform child in source.transform.children)
                CloneTree(child.gameObject, map).transform.SetParent(go.transform, false);
            return go;
        }

        static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
        {
            // Every instance field is copied, private and non-serialized ones included, unlike
            // Unity's Instantiate, which copies only serialized fields. References to the source's
            // own objects are redirected to their copies through the map.
            for (Type t = from.GetType(); t != typeof(Component) && t != typeof(MonoBehaviour) && t != null; t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    object value = f.GetValue(from);
                    if (value is Object o && map.TryGetValue(o, out Object mapped)) value = mapped;
                    f.SetValue(to, value);
                }
        }
    }
}
