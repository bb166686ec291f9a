// Stand-in for Unity's object bookkeeping (not the engine): the live GameObjects, the life-cycle
// calls found by reflection (private and inherited ones too, cached per type), Instantiate and Destroy.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine.StandIn
{
    internal static class LifeCycle
    {
        const BindingFlags Flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
        static readonly Dictionary<(Type, string), MethodInfo> plain = new Dictionary<(Type, string), MethodInfo>();
        static readonly Dictionary<(Type, string), MethodInfo[]> byName = new Dictionary<(Type, string), MethodInfo[]>();

        /// <summary>The parameterless method of that name, searched from the type up through its bases.</summary>
        internal static MethodInfo Find(Type type, string name)
        {
            lock (plain)
            {
                if (plain.TryGetValue((type, name), out var m)) return m;
                for (var t = type; t != null && t != typeof(MonoBehaviour) && t != typeof(ScriptableObject) && t != typeof(object); t = t.BaseType)
                {
                    m = t.GetMethods(Flags).FirstOrDefault(x => x.Name == name && x.GetParameters().Length == 0 && !x.IsGenericMethodDefinition);
                    if (m != null) break;
                }
                plain[(type, name)] = m;
                return m;
            }
        }

        static MethodInfo[] FindAll(Type type, string name)
        {
            lock (byName)
            {
                if (byName.TryGetValue((type, name), out var ms)) return ms;
                var list = new List<MethodInfo>();
                for (var t = type; t != null && t != typeof(object); t = t.BaseType)
                    list.AddRange(t.GetMethods(Flags).Where(x => x.Name == name && x.GetParameters().Length <= 1 && !x.IsGenericMethodDefinition));
                ms = list.ToArray();
                byName[(type, name)] = ms;
                return ms;
            }
        }

        /// <summary>Calls a life-cycle method if the behaviour has one; a Start or other method that
        /// returns IEnumerator runs as a coroutine. Exceptions are reported, as the player logs them.</summary>
        internal static void Call(MonoBehaviour mb, string name)
        {
            var m = Find(mb.GetType(), name);
            if (m == null) return;
            try
            {
                var r = m.Invoke(mb, null);
                if (r is IEnumerator e && !mb.destroyed && mb.gameObject.activeInHierarchy) mb.StartCoroutine(e);
            }
            catch (TargetInvocationException e) { Player.Report(e.InnerException ?? e); }
        }

        internal static void CallPlain(Object o, string name)
        {
            var m = Find(o.GetType(), name);
            if (m == null) return;
            try { m.Invoke(o, null); }
            catch (TargetInvocationException e) { Player.Report(e.InnerException ?? e); }
        }

        internal static bool Has(MonoBehaviour mb, string name) => Find(mb.GetType(), name) != null;

        /// <summary>SendMessage and Invoke: the method with no parameter, or one that takes the value.</summary>
        internal static bool CallByName(MonoBehaviour mb, string name, object value)
        {
            var ms = FindAll(mb.GetType(), name);
            if (ms.Length == 0) return false;
            var m = ms.FirstOrDefault(x => x.GetParameters().Length == (value == null ? 0 : 1)) ?? ms[0];
            var ps = m.GetParameters();
            object[] args = ps.Length == 0 ? null : new[] { value ?? (ps[0].ParameterType.IsValueType ? Activator.CreateInstance(ps[0].ParameterType) : null) };
            try
            {
                var r = m.Invoke(mb, args);
                if (r is IEnumerator e && !mb.destroyed && mb.gameObject.activeInHierarchy) mb.StartCoroutine(e);
            }
            catch (TargetInvocationException e) { Player.Report(e.InnerException ?? e); }
            return true;
        }

        internal static IEnumerator CallForEnumerator(MonoBehaviour mb, string name, object value)
        {
            var ms = FindAll(mb.GetType(), name).Where(x => typeof(IEnumerator).IsAssignableFrom(x.ReturnType)).ToArray();
            if (ms.Length == 0) return null;
            var m = ms.FirstOrDefault(x => x.GetParameters().Length == (value == null ? 0 : 1)) ?? ms[0];
            var ps = m.GetParameters();
            object[] args = ps.Length == 0 ? null : new[] { value };
            try { return (IEnumerator)m.Invoke(mb, args); }
            catch (TargetInvocationException e) { Player.Report(e.InnerException ?? e); return null; }
        }

        // state changes
        internal static void Awaken(MonoBehaviour mb)
        {
            if (mb.awoken || mb.destroyed) return;
            mb.awoken = true;
            Call(mb, "Awake");
            if (mb.enabledFlag && !mb.destroyed && mb.gameObject.activeInHierarchy) Enable(mb);
        }
        internal static void Enable(MonoBehaviour mb)
        {
            if (mb.onEnableDone) return;
            mb.onEnableDone = true;
            Call(mb, "OnEnable");
        }
        internal static void Disable(MonoBehaviour mb)
        {
            if (!mb.onEnableDone) return;
            mb.onEnableDone = false;
            Call(mb, "OnDisable");
        }
        internal static void EnabledChanged(MonoBehaviour mb)
        {
            if (mb.destroyed || mb.gameObject == null || !mb.awoken || !mb.gameObject.activeInHierarchy) return;
            if (mb.enabledFlag) Enable(mb); else Disable(mb);
        }
    }

    internal static class Registry
    {
        static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        static readonly List<(Object obj, float due)> destroyQueue = new List<(Object, float)>();
        static int deferDepth;
        static readonly List<MonoBehaviour> deferred = new List<MonoBehaviour>();

        internal static void AddGameObject(GameObject go)
        {
            objects.Add(go);
            go.sceneRef = Scenes.SceneForNewObject();
        }

        internal static IEnumerable<GameObject> AllGameObjects() => objects.Where(g => !g.destroyed).ToArray();

        /// <summary>The object and all below it, depth first.</summary>
        internal static IEnumerable<GameObject> Hierarchy(GameObject go)
        {
            yield return go;
            foreach (var c in go.transformRef.children.ToArray())
                foreach (var g in Hierarchy(c.gameObject)) yield return g;
        }

        internal static void ComponentAdded(Component c)
        {
            if (c is Collider || c is Rigidbody) Physics.teile.Add(c);
            if (!(c is MonoBehaviour mb)) return;
            behaviours.Add(mb);
            if (deferDepth > 0) { mb.awakeQueued = true; deferred.Add(mb); return; }
            if (c.gameObject.activeInHierarchy) LifeCycle.Awaken(mb);
        }

        /// <summary>Awake and OnEnable wait until the work is done (a scene's objects are all made and set first).</summary>
        internal static void Deferred(Action work)
        {
            deferDepth++;
            try { work(); }
            finally
            {
                deferDepth--;
                if (deferDepth == 0)
                {
                    var list = deferred.ToArray();
                    deferred.Clear();
                    foreach (var mb in list) mb.awakeQueued = false;
                    foreach (var mb in list)
                        if (!mb.destroyed && mb.gameObject.activeInHierarchy) LifeCycle.Awaken(mb);
                }
            }
        }

        // activity
        internal static Dictionary<GameObject, bool> HierarchyActivity(GameObject go)
            => Hierarchy(go).ToDictionary(g => g, g => g.activeInHierarchy);

        internal static void ApplyActivityChange(GameObject go, Dictionary<GameObject, bool> before)
        {
            foreach (var kv in before)
            {
                var g = kv.Key;
                if (g.destroyed) continue;
                bool now = g.activeInHierarchy;
                if (now == kv.Value) continue;
                foreach (var c in g.components.ToArray())
                {
                    if (!(c is MonoBehaviour mb) || mb.destroyed || mb.awakeQueued) continue;
                    if (now)
                    {
                        if (!g.activeInHierarchy) break;
                        if (!mb.awoken) LifeCycle.Awaken(mb);
                        else if (mb.enabledFlag) LifeCycle.Enable(mb);
                    }
                    else
                    {
                        LifeCycle.Disable(mb);
                        Coroutines.StopAll(mb);
                    }
                }
            }
        }

        // finding
        internal static IEnumerable<Object> FindObjects(Type type, bool includeInactive)
        {
            if (type == typeof(GameObject))
                return objects.Where(g => !g.destroyed && (includeInactive || g.activeInHierarchy)).ToArray();
            if (typeof(Component).IsAssignableFrom(type) || type.IsInterface || type == typeof(Object))
                return objects.Where(g => !g.destroyed && (includeInactive || g.activeInHierarchy))
                    .SelectMany(g => g.components).Where(c => !c.destroyed && type.IsInstanceOfType(c)).Cast<Object>().ToArray();
            return new Object[0];
        }

        /// <summary>By name among active objects; a path "a/b" names a child below its parent, "/a/b" starts at a root.</summary>
        internal static GameObject Find(string name)
        {
            if (name == null) return null;
            if (!name.Contains('/'))
                return objects.FirstOrDefault(g => !g.destroyed && g.name == name && g.activeInHierarchy);
            bool rooted = name.StartsWith("/");
            var parts = name.Split('/', StringSplitOptions.RemoveEmptyEntries);
            if (parts.Length == 0) return null;
            foreach (var g in objects)
            {
                if (g.destroyed || g.name != parts[0] || (rooted && g.transformRef.parentRef != null)) continue;
                var t = g.transformRef.Find(string.Join("/", parts.Skip(1)));
                if (t != null && t.gameObject.activeInHierarchy) return t.gameObject;
            }
            return null;
        }

        // scenes
        internal static void MoveToScene(GameObject go, Scene scene)
        {
            foreach (var g in Hierarchy(go)) g.sceneRef = scene;
        }
        internal static void KeepOnLoad(GameObject root)
        {
            if (root.transformRef.parentRef != null) return;
            MoveToScene(root, Scenes.DontDestroyScene);
        }
        internal static GameObject[] Roots(Scene scene)
            => objects.Where(g => !g.destroyed && g.transformRef.parentRef == null && g.sceneRef == scene).ToArray();

        // destroying
        internal static void QueueDestroy(Object obj, float t)
        {
            if (obj.destroyPending && t <= 0f) return;
            if (t <= 0f) obj.destroyPending = true;
            destroyQueue.Add((obj, Time.time + t));
        }

        /// <summary>End of frame: destroys what is due.</summary>
        internal static void RunDestroys()
        {
            var due = destroyQueue.Where(d => d.due <= Time.time || d.obj.destroyPending).ToArray();
            destroyQueue.RemoveAll(d => d.due <= Time.time || d.obj.destroyPending);
            foreach (var d in due) if (!d.obj.destroyed) DestroyNow(d.obj);
        }

        internal static void DestroyNow(Object obj)
        {
            if (obj.destroyed) return;
            switch (obj)
            {
                case GameObject go:
                    var all = Hierarchy(go).ToArray();
                    foreach (var g in all)
                        foreach (var c in g.components.ToArray())
                            if (c is MonoBehaviour mb && !mb.destroyed) LifeCycle.Disable(mb);
                    foreach (var g in all)
                        foreach (var c in g.components.ToArray())
                            DestroyComponent(c, false);
                    go.transformRef.parentRef?.children.Remove(go.transformRef);
                    go.transformRef.parentRef = null;
                    foreach (var g in all) { g.destroyed = true; g.transformRef.destroyed = true; objects.Remove(g); }
                    break;
                case Transform t:
                    Debug.LogError("Destroying the transform component is not permitted. Destroy the GameObject instead.");
                    break;
                case Component comp:
                    DestroyComponent(comp, true);
                    break;
                default:
                    obj.destroyed = true;
                    break;
            }
        }

        static void DestroyComponent(Component c, bool alone)
        {
            if (c.destroyed || c is Transform) return;
            if (c is MonoBehaviour mb)
            {
                LifeCycle.Disable(mb);
                if (mb.awoken) LifeCycle.Call(mb, "OnDestroy");
                Coroutines.StopAll(mb);
                Invokes.Cancel(mb, null);
                behaviours.Remove(mb);
            }
            c.destroyed = true;
            if (alone) c.gameObject.components.Remove(c);
        }

        // copying
        internal static Object Instantiate(Object original, Transform parent, bool worldPositionStays, Vector3? position, Quaternion? rotation)
        {
            if (ReferenceEquals(original, null) || original.destroyed)
                throw new ArgumentException("The Object you want to instantiate is null.");
            GameObject source = original as GameObject ?? (original as Component)?.gameObject;
            if (source == null)
            {
                // MemberwiseClone shares lists, arrays and other reference fields with the
                // original. Unity copies through serialization, so a serialized collection is a
                // new one in the clone.
                var copy = original.ShallowCopy();
                copy.NewInstanceId();
                copy.name = original.name + "(Clone)";
                return copy;
            }
            var map = new Dictionary<Object, Object>();
            GameObject clone = null;
            Deferred(() =>
            {
                clone = CloneHierarchy(source, map);
                clone.name = source.name + "(Clone)";
                foreach (var kv in map) if (kv.Value is Component c && !(c is Transform)) RemapFields(c, map);
                if (parent != null) clone.transformRef.SetParent(parent, worldPositionStays);
                if (position.HasValue) clone.transformRef.position = position.Value;
                if (rotation.HasValue) clone.transformRef.rotation = rotation.Value;
            });
            return original is GameObject ? clone : map[original];
        }

        static GameObject CloneHierarchy(GameObject source, Dictionary<Object, Object> map)
        {
            var go = new GameObject(source.name);
            map[source] = go;
            go.activeSelfFlag = source.activeSelfFlag;
            go.tag = source.tag; go.layer = source.layer;
            // the transform: a copy of the original's kind and values, without parent or children
            var st = source.transformRef;
            var tt = (Transform)st.ShallowCopy();
            tt.NewInstanceId();
            tt.parentRef = null;
            tt.children = new List<Transform>();
            tt.gameObjectRef = go;
            go.components[0] = tt;
            go.transformRef = tt;
            map[st] = tt;
            foreach (var c in source.components)
            {
                if (c is Transform || c.destroyed) continue;
                // This copy is shallow too: reference fields stay shared with the source
                // component. In Unity the clone gets its own copies of serialized collections.
                var cc = (Component)c.ShallowCopy();
                cc.NewInstanceId();
                cc.gameObjectRef = go;
                if (cc is MonoBehaviour mb) { mb.awoken = mb.started = mb.onEnableDone = mb.awakeQueued = false; }
                go.components.Add(cc);
                map[c] = cc;
                ComponentAdded(cc);
            }
            foreach (var child in st.children.ToArray())
            {
                var cg = CloneHierarchy(child.gameObject, map);
                cg.transformRef.parentRef = tt;
                tt.children.Add(cg.transformRef);
            }
            return go;
        }

        static void RemapFields(Component c, Dictionary<Object, Object> map)
        {
            for (var t = c.GetType(); t != null && t.Assembly != typeof(Object).Assembly; t = t.BaseType)
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    // Only fields that hold an Object directly are remapped to the clone.
                    // References inside arrays or lists still point into the original hierarchy,
                    // while Unity remaps those as well.
                    if (!typeof(Object).IsAssignableFrom(f.FieldType) || f.IsInitOnly) continue;
                    if (f.GetValue(c) is Object v && map.TryGetValue(v, out var n)) f.SetValue(c, n);
                }
        }

        internal static void Clear()
        {
            foreach (var go in objects.ToArray()) if (!go.destroyed && go.transformRef.parentRef == null) DestroyNow(go);
            objects.Clear();
            behaviours.Clear();
            destroyQueue.Clear();
            deferred.Clear();
            deferDepth = 0;
        }
    }
}
