// The engine stand-in's frame loop and the small surface a host (the player, the tests) uses:
// register scene builders and assets, step frames, set input and platform, deliver contacts,
// and read what was drawn, logged, loaded and opened.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Host
    {
        internal class Pending { public MonoBehaviour owner; public string method; public float at; }

        internal static readonly List<GameObject> all = new List<GameObject>();
        internal static readonly List<Object> pendingDestroy = new List<Object>();
        internal static readonly List<Pending> invokes = new List<Pending>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static readonly List<Drawn> drawn = new List<Drawn>();
        static readonly List<Component> pendingAwake = new List<Component>();
        static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        static readonly Dictionary<string, Type> types = new Dictionary<string, Type>();
        static readonly Dictionary<Tuple<Type, string>, MethodInfo> methods = new Dictionary<Tuple<Type, string>, MethodInfo>();
        internal static string nextScene;
        internal static float realTime;
        internal static bool quit;
        static bool building;
        static float fixedAccumulator;
        static int frame;

        /// <summary>Everything reported since the last Reset: scene loads, log lines, links, sounds, movies, Java calls.</summary>
        public static readonly List<string> events = new List<string>();
        public static IList<Drawn> Drawn { get { return drawn; } }
        public static bool QuitRequested { get { return quit; } }
        public static IDictionary<string, object> Prefs { get { return PlayerPrefs.values; } }

        internal static void Report(string message) { events.Add(message); }

        /// <summary>Forgets every object, pending call, saved value, asset, input and report; scene builders stay.</summary>
        public static void Reset()
        {
            foreach (GameObject go in all.ToArray()) Kill(go, false);
            pendingDestroy.Clear(); invokes.Clear(); coroutines.Clear(); drawn.Clear(); pendingAwake.Clear();
            events.Clear(); PlayerPrefs.values.Clear(); Resources.assets.Clear();
            Input.touchList = new Touch[0]; Input.mouseHeld = Input.mouseDown = false; Input.keysDown.Clear(); Input.axes.Clear();
            Time.time = 0; Time.deltaTime = 0; Time.timeScale = 1; fixedAccumulator = 0; realTime = 0;
            Screen.width = 1024; Screen.height = 768;
            Application.platform = RuntimePlatform.LinuxPlayer;
            Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
            Application.loadedLevelName = null; nextScene = null; quit = false; Camera.marked = null;
        }

        public static void RegisterScene(string name, Action builder) { scenes[name] = builder; }
        public static void RegisterAsset(string path, Object asset) { Resources.assets[path] = asset; }

        /// <summary>Marks an object as a prefab: it is not part of the scene and gets no messages; its clones do.</summary>
        public static GameObject Prefab(GameObject go) { go.prefab = true; return go; }
        public static void MarkMainCamera(Camera camera) { Camera.marked = camera; }
        public static void SetPlatform(RuntimePlatform platform) { Application.platform = platform; }
        public static void SetAxis(string name, float value) { Input.axes[name] = value; }

        /// <summary>A touch and a left mouse press at a point (GUI coordinates, y from the top) for the next frame.</summary>
        public static void Tap(float x, float y)
        {
            Vector2 p = new Vector2(x, Screen.height - y);
            Input.touchList = new[] { new Touch { position = p } };
            Input.mousePosition = new Vector3(p.x, p.y, 0);
            Input.mouseHeld = Input.mouseDown = true;
        }

        public static void PressKey(KeyCode key) { Input.keysDown.Add(key); }

        /// <summary>Loads a scene now, as the end of a frame would: the objects not kept hear OnDisable and OnDestroy and go, with what was drawn.</summary>
        public static void LoadScene(string name)
        {
            nextScene = null;
            foreach (GameObject go in all.ToArray())
            {
                GameObject root = go.transform.root.gameObject;
                if (!root.keep && !(root.prefab && Resources.assets.ContainsValue(root))) Kill(go, !root.prefab);
            }
            drawn.Clear();
            Application.loadedLevelName = name;
            Report("scene " + name);
            Action builder;
            // An unknown scene still drops the old objects and sets the level name before
            // returning, unlike Unity, which refuses the load and keeps the current scene.
            if (!scenes.TryGetValue(name, out builder)) { Report("scene " + name + " is not laid out"); return; }
            building = true;
            try { builder(); }
            finally { building = false; }
            foreach (Component c in pendingAwake.ToArray()) Awake(c);
            pendingAwake.Clear();
        }

        /// <summary>Runs frames for that many seconds of real time.</summary>
        public static void Run(float seconds)
        {
            for (float t = 0; t < seconds - 1e-4f; t += 1 / 30f) Step(1 / 30f);
        }

        /// <summary>One frame: Start, fixed steps, Update, invokes and coroutines, OnGUI, then destroys and scene loads.</summary>
        public static void Step(float realDelta)
        {
            frame++;
            realTime += realDelta;
            float dt = realDelta * Time.timeScale;
            Time.time += dt;
            Time.deltaTime = dt;
            RunStarts();
            fixedAccumulator += dt;
            // Nothing caps the fixed steps per frame, so a long realDelta runs as many as fit,
            // unlike Unity, which limits the time caught up by Time.maximumDeltaTime.
            while (fixedAccumulator >= Time.fixedDeltaTime - 1e-6f)
            {
                fixedAccumulator -= Time.fixedDeltaTime;
                Time.deltaTime = Time.fixedDeltaTime;
                Broadcast("FixedUpdate");
                foreach (Rigidbody body in Live<Rigidbody>()) body.Step(Time.fixedDeltaTime);
            }
            Time.deltaTime = dt;
            Broadcast("Update");
            foreach (Pending p in invokes.Where(p => p.at <= Time.time).OrderBy(p => p.at).ToList())
            {
                invokes.Remove(p);
                if (p.owner) Send(p.owner, p.method, null);
            }
            foreach (Coroutine co in coroutines.ToList())
            {
                if (co.done || !co.owner) { coroutines.Remove(co); continue; }
                if (co.startFrame == frame || co.waitUntil > Time.time || (co.waitFor != null && !co.waitFor.done)) continue;
                co.waitFor = null;
                Advance(co);
            }
            drawn.Clear();
            GUI.offset = new Vector2(0, 0);
            // OnGUI runs once per frame here, after the draw list is cleared, unlike Unity, which
            // calls it several times a frame, once per GUI event.
            Broadcast("OnGUI");
            DestroyDue();
            Input.touchList = new Touch[0];
            Input.mouseHeld = Input.mouseDown = false;
            Input.keysDown.Clear();
            if (nextScene != null) LoadScene(nextScene);
        }

        /// <summary>Destroys what is due at the end of a frame.</summary>
        static void DestroyDue()
        {
            foreach (Object o in pendingDestroy.Where(o => o.destroyAt <= Time.time).ToList())
            {
                pendingDestroy.Remove(o);
                if (o is GameObject) Kill((GameObject)o, true); else if (o is Component) KillComponent((Component)o, true);
            }
        }

        /// <summary>Delivers a contact, which no physics computes here: Enter, Exit or Stay of a collision or trigger.</summary>
        public static void Contact(string message, GameObject a, GameObject b)
        {
            bool trigger = message.StartsWith("OnTrigger");
            Deliver(a, message, trigger ? (object)ColliderOf(b) : new Collision { gameObject = b });
            Deliver(b, message, trigger ? (object)ColliderOf(a) : new Collision { gameObject = a });
        }
        /// <summary>A joint that breaks: its object hears OnJointBreak with the break force, and the joint goes.</summary>
        public static void BreakJoint(Joint joint)
        {
            Deliver(joint.gameObject, "OnJointBreak", joint.breakForce);
            Object.Destroy(joint);
        }

        static void Deliver(GameObject target, string message, object arg)
        {
            if (target && target._active)
                foreach (Component c in target.components.ToArray()) if (!c.destroyed) Send(c, message, arg);
        }
        static Collider ColliderOf(GameObject go) { return go.GetComponent<Collider>() ?? new Collider { gameObject = go }; }

        internal static IEnumerable<GameObject> SceneObjects()
        {
            return all.Where(g => !g.destroyed && !g.transform.root.gameObject.prefab).ToList();
        }
        static IEnumerable<T> Live<T>() where T : Component
        {
            return SceneObjects().Where(g => g._active).SelectMany(g => g.components).OfType<T>().Where(c => !c.destroyed).ToList();
        }

        static void RunStarts()
        {
            for (bool again = true; again;)
            {
                again = false;
                foreach (MonoBehaviour b in Live<MonoBehaviour>())
                {
                    if (b.started || !b.enabled || !b.gameObject._active) continue;
                    b.started = again = true;
                    IEnumerator routine = Send(b, "Start", null) as IEnumerator;
                    if (routine != null) b.StartCoroutine(routine);
                }
            }
        }

        static void Broadcast(string message)
        {
            foreach (MonoBehaviour b in Live<MonoBehaviour>())
                if (b.started && b.enabled && !b.destroyed && b.gameObject._active && !b.gameObject.destroyed) Send(b, message, null);
        }

        internal static void Awake(Component c)
        {
            if (!(c is MonoBehaviour)) return;
            if (building) { pendingAwake.Add(c); return; }
            if (!c.destroyed && c.gameObject._active && !c.gameObject.transform.root.gameObject.prefab) Send(c, "Awake", null);
        }

        /// <summary>Calls a method by name, whatever its access, with the argument if it takes one; a script's exception is logged.</summary>
        internal static object Send(Component c, string name, object arg)
        {
            MethodInfo m = MethodOf(c.GetType(), name);
            if (m == null) return null;
            try
            {
                return m.Invoke(c, m.GetParameters().Length == 0 ? null : new[] { arg });
            }
            catch (TargetInvocationException e)
            {
                Report("exception in " + c.GetType().Name + "." + name + ": " + e.InnerException.GetType().Name + ": " + e.InnerException.Message);
                return null;
            }
        }

        static MethodInfo MethodOf(Type type, string name)
        {
            var key = Tuple.Create(type, name);
            MethodInfo m;
            if (methods.TryGetValue(key, out m)) return m;
            for (Type t = type; t != null && m == null; t = t.BaseType)
                m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .Where(x => x.Name == name && x.GetParameters().Length <= 1).OrderBy(x => x.GetParameters().Length).FirstOrDefault();
            return methods[key] = m;
        }

        internal static Type TypeNamed(string name)
        {
            Type t;
            if (!types.TryGetValue(name, out t))
                types[name] = t = AppDomain.CurrentDomain.GetAssemblies().SelectMany(a => { try { return a.GetTypes(); } catch { return new Type[0]; } })
                    .FirstOrDefault(x => x.Name == name && typeof(Component).IsAssignableFrom(x));
            return t;
        }

        internal static void Advance(Coroutine co)
        {
            co.startFrame = co.startFrame == 0 ? frame : co.startFrame;
            while (co.stack.Count > 0)
            {
                IEnumerator top = co.stack.Peek();
                bool more;
                try { more = top.MoveNext(); }
                catch (Exception e) { Report("exception in coroutine of " + co.owner.GetType().Name + ": " + e.Message); more = false; co.stack.Clear(); break; }
                if (!more) { co.stack.Pop(); continue; }
                object current = top.Current;
                if (current is WaitForSeconds) { co.waitUntil = Time.time + ((WaitForSeconds)current).seconds; return; }
                if (current is Coroutine) { if (((Coroutine)current).done) continue; co.waitFor = (Coroutine)current; return; }
                if (current is IEnumerator) { co.stack.Push((IEnumerator)current); continue; }
                return;
            }
            co.done = true;
        }

        static void Kill(GameObject go, bool messages)
        {
            if (go.destroyed) return;
            foreach (Transform child in go.transform.children.ToArray()) Kill(child.gameObject, messages);
            foreach (Component c in go.components.ToArray()) KillComponent(c, messages);
            go.destroyed = true;
            go.transform.parent = null;
            all.Remove(go);
        }

        static void KillComponent(Component c, bool messages)
        {
            if (c.destroyed) return;
            if (messages && c.gameObject._active && !(c is Transform))
            {
                if (((c as Behaviour)?.enabled ?? true)) Send(c, "OnDisable", null);
                Send(c, "OnDestroy", null);
            }
            c.destroyed = true;
            if (!(c is Transform)) c.gameObject.components.Remove(c);
        }

        /// <summary>Copies an object with its children and components; references into the original point to the copy's own parts.</summary>
        internal static Object Clone(Object original, Vector3? position = null, Quaternion? rotation = null)
        {
            Component part = original as Component;
            GameObject source = part != null ? part.gameObject : original as GameObject;
            if (source == null) throw new NotSupportedException("Instantiate of " + original.GetType().Name);
            var map = new Dictionary<Object, Object>();
            GameObject copy = CloneTree(source, null, map);
            if (position.HasValue) copy.transform.position = position.Value;
            if (rotation.HasValue) copy.transform.rotation = rotation.Value;
            foreach (Component c in map.Values.OfType<Component>()) Remap(c, map);
            foreach (Component c in map.Values.OfType<MonoBehaviour>().ToList()) Awake(c);
            return map[original];
        }

        static GameObject CloneTree(GameObject source, Transform parent, Dictionary<Object, Object> map)
        {
            GameObject copy = new GameObject(parent == null ? source.name + "(Clone)" : source.name);
            copy._active = source._active;
            Transform st = source.transform, ct = copy.transform;
            ct.parent = parent;
            ct.localPosition = st.localPosition; ct.rotation = st.rotation; ct.localScale = st.localScale;
            map[source] = copy; map[st] = ct;
            foreach (Component c in source.components.Where(c => !(c is Transform) && !c.destroyed))
            {
                Component cc = c.Copy();
                if (cc is MonoBehaviour) ((MonoBehaviour)cc).started = false;
                copy.Add(cc);
                map[c] = cc;
            }
            foreach (Transform child in st.children) CloneTree(child.gameObject, ct, map);
            return copy;
        }

        static void Remap(Component c, Dictionary<Object, Object> map)
        {
            if (c is Transform) return;
            for (Type t = c.GetType(); t != typeof(Component); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    object v = f.GetValue(c);
                    Object o = v as Object;
                    if (o != null && map.ContainsKey(o)) f.SetValue(c, map[o]);
                    else if (v is Array && typeof(Object).IsAssignableFrom(f.FieldType.GetElementType()))
                    {
                        Array a = (Array)((Array)v).Clone();
                        for (int i = 0; i < a.Length; i++) { Object e = a.GetValue(i) as Object; if (e != null && map.ContainsKey(e)) a.SetValue(map[e], i); }
                        f.SetValue(c, a);
                    }
                    else if (v is IList && f.FieldType.IsGenericType && typeof(Object).IsAssignableFrom(f.FieldType.GetGenericArguments()[0]))
                    {
                        IList l = (IList)Activator.CreateInstance(f.FieldType);
                        foreach (object e in (IList)v) l.Add(e is Object && map.ContainsKey((Object)e) ? map[(Object)e] : e);
                        f.SetValue(c, l);
                    }
                }
        }
    }
}
