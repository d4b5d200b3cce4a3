/*
 * Stand-in for the Unity player loop, driven by the host: scenes registered by name and built in
 * code, prefab assets, Awake/Start/Update/OnGUI and collision messages found by name, Invoke,
 * coroutines, end-of-frame destroys and scene loads. Engine is the host's side of it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Engine
    {
        class Pending { public MonoBehaviour owner; public string method; public float due; }
        class Doomed { public Object target; public float due; }

        static readonly List<GameObject> scene = new List<GameObject>();
        static readonly List<Pending> invokes = new List<Pending>();
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly List<Doomed> doomed = new List<Doomed>();
        static readonly List<(string name, Action build)> scenes = new List<(string, Action)>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        static bool building;
        static int pendingScene = -1;
        static float physicsTime;

        internal static int loadedScene = -1;
        internal static IEnumerable<(string name, Action build)> Scenes { get { return scenes; } }

        /// <summary>Registers a scene; its build index is the order of registration.</summary>
        public static void AddScene(string name, Action build) { scenes.Add((name, build)); }

        /// <summary>Clears every object, scene, timer and input state, as a fresh start of the player.</summary>
        public static void Reset()
        {
            foreach (GameObject go in scene.ToList()) MarkDestroyed(go);
            scene.Clear(); invokes.Clear(); coroutines.Clear(); doomed.Clear(); scenes.Clear();
            pendingScene = -1; loadedScene = -1; physicsTime = 0; building = false;
            Time.Reset(); Input.Reset(); Physics2D.Reset(); PlayerPrefs.Reload();
        }

        /// <summary>Loads a scene at once (the host's start, or a test's).</summary>
        public static void LoadScene(string name) { RequestScene(IndexOf(name)); LoadPending(); }

        /// <summary>Makes a built GameObject a prefab: outside the scene, kept across loads.</summary>
        public static GameObject MakeAsset(GameObject go)
        {
            go.asset = true;
            foreach (GameObject g in Hierarchy(go)) scene.Remove(g);
            return go;
        }

        /// <summary>Runs one frame of dt seconds of real time.</summary>
        public static void Frame(float dt = 1f / 60f)
        {
            Time.Advance(dt);
            Input.BeginFrame();
            foreach (MonoBehaviour b in Live()) if (!b.started) { b.started = true; Send(b, "Start"); }
            physicsTime += Time.deltaTime;
            while (physicsTime >= Time.fixedDeltaTime - 1e-6f && Time.fixedDeltaTime > 0)
            {
                physicsTime -= Time.fixedDeltaTime;
                Physics2D.Step(Time.fixedDeltaTime);
            }
            foreach (MonoBehaviour b in Live()) if (b.started && b.isActiveAndEnabled && !b.destroyed) Send(b, "Update");
            foreach (Pending p in invokes.Where(p => p.due <= Time.time).ToList())
            {
                invokes.Remove(p);
                if (!p.owner.destroyed) Send(p.owner, p.method);
            }
            foreach (Coroutine c in coroutines.ToList()) c.Resume();
            coroutines.RemoveAll(c => c.done);
            // OnGUI is sent once per frame here, after coroutines. Unity may call it several times
            // a frame, once for each GUI event.
            foreach (MonoBehaviour b in Live()) if (b.started && b.isActiveAndEnabled && !b.destroyed) Send(b, "OnGUI");
            foreach (Doomed d in doomed.Where(d => d.due <= Time.time).ToList())
            {
                doomed.Remove(d);
                DestroyNow(d.target);
            }
            Input.EndFrame();
            LoadPending();
        }

        internal static void RequestScene(int index) { pendingScene = index; }

        internal static int IndexOf(string name)
        {
            int i = scenes.FindIndex(s => s.name == name);
            if (i < 0) throw new ArgumentException("Scene '" + name + "' is not registered");
            return i;
        }

        static void LoadPending()
        {
            if (pendingScene < 0) return;
            int index = pendingScene;
            pendingScene = -1;
            foreach (GameObject go in scene.ToList()) MarkDestroyed(go);
            scene.Clear(); invokes.Clear(); coroutines.Clear(); doomed.Clear();
            Physics2D.Reset();
            loadedScene = index;
            building = true;
            try { scenes[index].build(); }
            finally { building = false; }
            foreach (GameObject go in scene.ToList()) if (go.transform.parent == null) AwakeHierarchy(go);
        }

        internal static IEnumerable<GameObject> SceneObjects() { return scene.ToList(); }

        internal static void Register(GameObject go) { scene.Add(go); }

        static IEnumerable<GameObject> Hierarchy(GameObject root)
        {
            yield return root;
            foreach (Transform child in root.transform.children.ToList())
                foreach (GameObject g in Hierarchy(child.gameObject)) yield return g;
        }

        static bool InScene(GameObject go)
        {
            for (Transform t = go.transform; t != null; t = t.parent) if (t.gameObject.asset) return false;
            return !go.destroyed;
        }

        static List<MonoBehaviour> Live()
        {
            var list = new List<MonoBehaviour>();
            foreach (GameObject go in scene)
                if (go.activeInHierarchy)
                    foreach (Component c in go.components)
                        if (c is MonoBehaviour b && b.awoken && b.enabled) list.Add(b);
            return list;
        }

        internal static void AwakeIfLive(MonoBehaviour b)
        {
            if (b.awoken || building || !InScene(b.gameObject) || !b.gameObject.activeInHierarchy) return;
            b.awoken = true;
            Send(b, "Awake");
        }

        internal static void AwakeHierarchy(GameObject root)
        {
            foreach (GameObject go in Hierarchy(root).ToList())
                foreach (Component c in go.components.ToList())
                    if (c is MonoBehaviour b) AwakeIfLive(b);
        }

        /// <summary>Calls a message on a behaviour by name, private ones too; exceptions are logged.</summary>
        internal static void Send(MonoBehaviour b, string name, object arg = null)
        {
            MethodInfo m = FindMethod(b.GetType(), name);
            if (m == null) return;
            try { m.Invoke(b, m.GetParameters().Length == 0 ? null : new[] { arg }); }
            catch (TargetInvocationException e) { Debug.LogException(e.InnerException); }
        }

        /// <summary>Sends a message to every behaviour on an object, enabled or not.</summary>
        internal static void SendToObject(GameObject go, string name, object arg = null)
        {
            if (go.destroyed) return;
            foreach (Component c in go.components.ToList())
                if (c is MonoBehaviour b && b.awoken) Send(b, name, arg);
        }

        static MethodInfo FindMethod(Type type, string name)
        {
            if (methods.TryGetValue((type, name), out MethodInfo found)) return found;
            for (Type t = type; t != null && found == null; t = t.BaseType)
                found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(m => m.Name == name && m.GetParameters().Length <= 1);
            methods[(type, name)] = found;
            return found;
        }

        internal static void AddInvoke(MonoBehaviour b, string method, float t)
        {
            invokes.Add(new Pending { owner = b, method = method, due = Time.time + t });
        }

        internal static void CancelInvoke(MonoBehaviour b, string method)
        {
            invokes.RemoveAll(p => p.owner == (object)b && p.method == method);
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            var c = new Coroutine(owner, routine);
            c.Step();
            if (!c.done) coroutines.Add(c);
            return c;
        }

        internal static void Destroy(Object obj, float t)
        {
            if (ReferenceEquals(obj, null)) return;
            doomed.Add(new Doomed { target = obj, due = t > 0 ? Time.time + t : float.NegativeInfinity });
        }

        static void DestroyNow(Object obj)
        {
            if (obj.destroyed) return;
            if (obj is GameObject go)
            {
                go.transform.parent?.children.Remove(go.transform);
                MarkDestroyed(go);
            }
            else if (obj is Component c && !(c is Transform))
            {
                // A Transform passed to Destroy is skipped here without any message. Unity refuses
                // to destroy a Transform and logs an error.
                c.gameObject.components.Remove(c);
                c.destroyed = true;
            }
        }

        static void MarkDestroyed(GameObject root)
        {
            foreach (GameObject go in Hierarchy(root).ToList())
            {
                go.destroyed = true;
                foreach (Component c in go.components) c.destroyed = true;
                scene.Remove(go);
            }
        }

        /// <summary>Copies a hierarchy; map gets each original object (and copied plain value) with its copy.</summary>
        internal static GameObject CloneHierarchy(GameObject source, Dictionary<object, object> map)
        {
            var pairs = new List<(Component from, Component to)>();
            GameObject root = CloneObject(source, map, pairs);
            foreach (var (from, to) in pairs)
            {
                // Here every instance field down to MonoBehaviour is copied, private and
                // non-serialized ones included. A reference to a plain class without the
                // Serializable attribute is shared between original and copy. Unity's Instantiate
                // copies only serialized fields.
                for (Type t = from.GetType(); t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
                    foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        f.SetValue(to, Copy(f.GetValue(from), map));
                if (from is Behaviour fb) ((Behaviour)to).enabled = fb.enabled;
            }
            return root;
        }

        static GameObject CloneObject(GameObject source, Dictionary<object, object> map, List<(Component, Component)> pairs)
        {
            var go = new GameObject(source.name) { tag = source.tag, layer = source.layer };
            if (!source.activeSelf) go.SetActive(false);
            map[source] = go;
            map[source.transform] = go.transform;
            go.transform.localPosition = source.transform.localPosition;
            go.transform.localRotation = source.transform.localRotation;
            foreach (Component c in source.components)
            {
                if (c is Transform) continue;
                var copy = (Component)Activator.CreateInstance(c.GetType(), true);
                copy.gameObject = go;
                go.components.Add(copy);
                map[c] = copy;
                pairs.Add((c, copy));
            }
            foreach (Transform child in source.transform.children)
            {
                GameObject childCopy = CloneObject(child.gameObject, map, pairs);
                childCopy.transform.parent = go.transform;
                childCopy.transform.localPosition = child.localPosition;
                childCopy.transform.localRotation = child.localRotation;
            }
            return go;
        }

        static object Copy(object value, Dictionary<object, object> map)
        {
            if (value == null) return null;
            if (map.TryGetValue(value, out object done)) return done;
            Type t = value.GetType();
            if (value is Object || t.IsValueType || value is string || value is Delegate) return value;
            if (value is Array array)
            {
                var copy = Array.CreateInstance(t.GetElementType(), array.Length);
                map[value] = copy;
                for (int i = 0; i < array.Length; i++) copy.SetValue(Copy(array.GetValue(i), map), i);
                return copy;
            }
            if (value is IList list)
            {
                var copy = (IList)Activator.CreateInstance(t);
                map[value] = copy;
                foreach (object item in list) copy.Add(Copy(item, map));
                return copy;
            }
            if (value is IDictionary dict)
            {
                var copy = (IDictionary)Activator.CreateInstance(t);
                map[value] = copy;
                foreach (DictionaryEntry e in dict) copy[e.Key] = Copy(e.Value, map);
                return copy;
            }
            if (!t.IsDefined(typeof(SerializableAttribute), false)) return value;
            object plain = RuntimeHelpers.GetUninitializedObject(t);
            map[value] = plain;
            for (Type bt = t; bt != null && bt != typeof(object); bt = bt.BaseType)
                foreach (FieldInfo f in bt.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    f.SetValue(plain, Copy(f.GetValue(value), map));
            return plain;
        }
    }

    public class YieldInstruction { }

    public sealed class Coroutine : YieldInstruction
    {
        readonly MonoBehaviour owner;
        readonly IEnumerator routine;
        object waitFor;
        int frame;
        internal bool done;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine) { this.owner = owner; this.routine = routine; }

        internal void Resume()
        {
            if (done) return;
            if (owner.destroyed || !owner.gameObject.activeInHierarchy) { done = true; return; }
            bool ready = waitFor switch
            {
                WaitForSeconds w => Time.time >= w.until,
                WaitForSecondsRealtime w => Time.unscaledTime >= w.until,
                Coroutine c => c.done,
                WWW www => www.isDone,
                _ => Time.frameCount > frame,
            };
            if (ready) Step();
        }

        internal void Step()
        {
            try
            {
                if (!routine.MoveNext()) { done = true; return; }
            }
            catch (Exception e)
            {
                done = true;
                Debug.LogException(e);
                return;
            }
            waitFor = routine.Current;
            frame = Time.frameCount;
            if (waitFor is WaitForSeconds s) s.until = Time.time + s.seconds;
            if (waitFor is WaitForSecondsRealtime r) r.until = Time.unscaledTime + r.seconds;
            if (waitFor is IEnumerator nested) waitFor = Engine.StartCoroutine(owner, nested);
        }
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        internal float until;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public sealed class WaitForSecondsRealtime
    {
        internal readonly float seconds;
        internal float until;
        public WaitForSecondsRealtime(float time) { seconds = time; }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(string sceneName) { Engine.RequestScene(Engine.IndexOf(sceneName)); }
        public static void LoadScene(int sceneBuildIndex) { Engine.RequestScene(sceneBuildIndex); }
    }
}
