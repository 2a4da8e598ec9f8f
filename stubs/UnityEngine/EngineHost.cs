// 替身：代替 Unity 的播放器循环与事件系统（stand-in for Unity's player loop and event system; host-facing entry points）
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace UnityEngine
{
    public static class EngineHost
    {
        public static float? FixedStep;                  // 设定时每帧前进此秒数，否则按真实时钟
        public static event Action OnFrame;              // DOTween 替身每帧推进补间
        public static event Action OnReset;              // Reset 时通知（DOTween 替身清空补间）

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        private static readonly List<Coroutine> coroutines = new List<Coroutine>();
        private static readonly List<Object> pendingDestroy = new List<Object>();
        internal static readonly Stopwatch clock = Stopwatch.StartNew();
        private static double lastClock = -1;
        internal static int frame;
        internal static float time, deltaTime;
        internal static Vector2 touchPosition;
        internal static int touchCount;
        internal static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();

        public static void RunFrame()
        {
            // No FixedUpdate, physics or rendering step runs in this frame, unlike Unity's player
            // loop.
            DestroyPending();
            var now = clock.Elapsed.TotalSeconds;
            if (lastClock < 0) lastClock = now;
            deltaTime = FixedStep ?? (float)(now - lastClock);
            lastClock = now;
            time += deltaTime;
            frame++;
            var list = behaviours.ToArray();
            foreach (var b in list)
                if (Running(b) && !b.started) { b.started = true; Call(b, "Start"); }
            foreach (var b in list)
                if (Running(b) && b.started) Call(b, "Update");
            StepCoroutines(false);
            foreach (var b in list)
                if (Running(b) && b.started) Call(b, "LateUpdate");
            OnFrame?.Invoke();
            StepCoroutines(true);
            DestroyPending();
            keysDown.Clear();
        }

        // 按下一个键：下一帧里 Input.GetKeyDown(key) 为真
        public static void KeyDown(KeyCode key) => keysDown.Add(key);

        // position：点在屏幕上的位置（缺省为节点的位置），Input.GetTouch(0) 读到它
        public static void Click(Transform node, Vector2? position = null)
        {
            touchPosition = position ?? (Vector2)node.position;
            touchCount = 1;
            // The event goes straight to node without a raycast, so overlapping graphics and
            // raycastTarget settings are not consulted as Unity's EventSystem would.
            Send(node, EventTriggerType.PointerDown);
            Send(node, EventTriggerType.PointerUp);
            Send(node, EventTriggerType.PointerClick);
            touchCount = 0;
        }

        public static void PointerDown(Transform node)
        {
            touchPosition = node.position;
            touchCount = 1;
            Send(node, EventTriggerType.PointerDown);
        }

        public static void PointerUp(Transform node)
        {
            Send(node, EventTriggerType.PointerUp);
            touchCount = 0;
        }

        public static void Reset()
        {
            foreach (var g in objects.ToArray()) if (g.m_Transform.parent == null) DestroyTree(g, false);   // 像卸载场景：OnDisable/OnDestroy
            foreach (var g in objects) { g.destroyed = true; foreach (var c in g.components) c.destroyed = true; }
            objects.Clear(); behaviours.Clear(); coroutines.Clear(); pendingDestroy.Clear();
            Resources.cache.Clear();
            time = deltaTime = 0; frame = 0; lastClock = -1;
            touchPosition = Vector2.zero; touchCount = 0;
            OnReset?.Invoke();
        }

        // 事件系统：事件沿父链冒泡到第一个能处理它的节点，交给该节点上所有处理者（Unity 的 ExecuteHierarchy）
        private static void Send(Transform node, EventTriggerType type)
        {
            if (!node.go.activeInHierarchy) return;
            for (var t = node; t != null; t = t.parent)
            {
                var handlers = new List<Behaviour>();
                foreach (var c in t.go.components)
                    if (c is Behaviour b && b.enabled && !b.destroyed && Handles(b, type)) handlers.Add(b);
                if (handlers.Count == 0) continue;
                var data = new PointerEventData(null) { position = touchPosition };
                foreach (var b in handlers)
                    try
                    {
                        // InputField and Dropdown take the click without reacting, and Selectable
                        // only absorbs down and up, whereas in Unity these focus, open or change
                        // visual state.
                        if (b is EventTrigger et) et.Execute(type, data);
                        else if (type == EventTriggerType.PointerClick && b is Button btn) { if (btn.interactable) btn.onClick.Invoke(); }
                        else if (type == EventTriggerType.PointerClick && b is Toggle tg) { if (tg.interactable && (!tg.isOn || tg.group == null || tg.group.allowSwitchOff)) tg.isOn = !tg.isOn; }
                    }
                    catch (Exception e) { Debug.LogException(e); }   // 与 Unity 的事件系统一样：记录异常，不向外抛
                return;
            }
        }

        /// <summary>
        /// Only these component types count as handlers; Unity sends to any component implementing
        /// the matching pointer handler interface.
        /// </summary>
        private static bool Handles(Behaviour b, EventTriggerType type) =>
            b is EventTrigger || (b is Selectable && (type == EventTriggerType.PointerDown || type == EventTriggerType.PointerUp))
            || ((b is Button || b is Toggle || b is InputField || b is Dropdown) && type == EventTriggerType.PointerClick);

        // ---- 生命周期 ----
        private static bool Running(Behaviour b) => !b.destroyed && b.awoken && b.enabled && b.go != null && b.go.live;

        private static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        internal static void Call(Component c, string message)
        {
            var type = c.GetType();
            if (!methods.TryGetValue((type, message), out var m))
            {
                for (var t = type; m == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
                    m = t.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                methods[(type, message)] = m;
            }
            if (m == null) return;
            // The return value is dropped, so a Start that returns IEnumerator does not run as a
            // coroutine, unlike in Unity.
            try { m.Invoke(c, null); }
            catch (TargetInvocationException e) { Debug.LogException(e.InnerException ?? e); }
        }

        internal static void Wake(Component c)
        {
            if (!(c is Behaviour b) || b.destroyed) return;
            if (!b.awoken) { b.awoken = true; if (c is MonoBehaviour) Call(c, "Awake"); }
            if (b.enabled && !b.onEnabled && b.go.live) SetEnabledState(b, true);
        }

        internal static void SetEnabledState(Behaviour b, bool on)
        {
            if (b.onEnabled == on) return;
            b.onEnabled = on;
            if (b is MonoBehaviour) Call(b, on ? "OnEnable" : "OnDisable");
        }

        // 节点的活动状态或所在场景变化后：对整棵子树补发 Awake/OnEnable 或 OnDisable
        internal static void Sync(GameObject g)
        {
            if (g == null) return;
            bool now = g.inScene && !g.destroyed && g.activeInHierarchy;
            if (now != g.live)
            {
                g.live = now;
                foreach (var c in g.components.ToArray())
                {
                    if (g.live != now) break;
                    if (now) Wake(c);
                    else if (c is Behaviour b && b.awoken)
                    {
                        SetEnabledState(b, false);
                        if (b is MonoBehaviour mb) StopCoroutines(mb);
                    }
                }
            }
            foreach (var child in g.m_Transform.children.ToArray()) Sync(child.go);
        }

        internal static void Destroy(Object obj)
        {
            if ((object)obj != null && !obj.destroyed && !pendingDestroy.Contains(obj)) pendingDestroy.Add(obj);
        }

        private static void DestroyPending()
        {
            while (pendingDestroy.Count > 0)
            {
                var obj = pendingDestroy[0];
                pendingDestroy.RemoveAt(0);
                if (obj.destroyed) continue;
                if (obj is GameObject g) DestroyTree(g, true);
                else if (obj is Transform t) DestroyTree(t.go, true);
                else if (obj is Component c) DestroyComponent(c);
                else obj.destroyed = true;
            }
        }

        private static void DestroyTree(GameObject g, bool detach)
        {
            if (g.destroyed) return;
            if (detach) { g.m_Transform.Attach(null, -1); }
            foreach (var c in g.components.ToArray()) DestroyComponent(c);
            foreach (var child in g.m_Transform.children.ToArray()) DestroyTree(child.go, false);
            objects.Remove(g);
            g.destroyed = true;
            g.live = false;
        }

        private static void DestroyComponent(Component c)
        {
            if (c.destroyed) return;
            if (c is Behaviour b && b.awoken)
            {
                SetEnabledState(b, false);
                if (c is MonoBehaviour mb) { StopCoroutines(mb); Call(c, "OnDestroy"); }
            }
            if (c is MonoBehaviour m) behaviours.Remove(m);
            c.destroyed = true;
            if (!(c is Transform)) c.go.components.Remove(c);
        }

        // ---- 协程 ----
        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            if (routine == null) return null;
            if (!owner.go.live)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!");
                return null;
            }
            var co = new Coroutine { owner = owner, root = routine };
            co.stack.Push(routine);
            coroutines.Add(co);
            Advance(co);
            return co;
        }

        internal static void StopCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            foreach (var co in coroutines) if (co.owner == owner && co.root == routine) co.done = true;
        }

        internal static void StopCoroutines(MonoBehaviour owner)
        {
            foreach (var co in coroutines) if (co.owner == owner) co.done = true;
        }

        private static void Advance(Coroutine co)
        {
            while (!co.done)
            {
                var top = co.stack.Peek();
                bool moved;
                try { moved = top.MoveNext(); }
                catch (Exception e) { Debug.LogException(e); co.done = true; break; }
                if (!moved)
                {
                    co.stack.Pop();
                    if (co.stack.Count == 0) co.done = true;
                    continue;
                }
                var y = top.Current;
                if (y is IEnumerator nested) { co.stack.Push(nested); continue; }
                co.wait = y;
                co.yieldFrame = frame;
                if (y is WaitForSeconds w) co.resumeAt = time + w.seconds;
                return;
            }
            coroutines.Remove(co);
        }

        private static void StepCoroutines(bool endOfFrame)
        {
            foreach (var co in coroutines.ToArray())
            {
                if (co.done || co.owner.destroyed || !co.owner.go.live) { co.done = true; coroutines.Remove(co); continue; }
                bool ready;
                switch (co.wait)
                {
                    case WaitForEndOfFrame _: ready = endOfFrame; break;
                    case WaitForSeconds _: ready = !endOfFrame && time >= co.resumeAt; break;
                    case AsyncOperation a: ready = !endOfFrame && a.isDone; break;
                    case Coroutine other: ready = !endOfFrame && other.done; break;
                    default: ready = !endOfFrame && frame > co.yieldFrame; break;
                }
                if (ready) Advance(co);
            }
        }

        // ---- Instantiate：复制节点树与组件字段，树内引用换成副本 ----
        internal static Object Instantiate(Object original, Transform parent, bool keepLocal)
        {
            GameObject src = original as GameObject ?? (original as Component)?.go;
            if (src == null)
            {
                // Objects other than GameObject and Component get a shallow memberwise copy that
                // shares arrays, lists and other references with the original, whereas Unity
                // duplicates their serialized data.
                var copy = (Object)typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(original, null);
                copy.destroyed = false;
                return copy;
            }
            var map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
            var root = CloneNode(src, map);
            foreach (var pair in map)
                if (pair.Key is Component c) CopyFields(c, (Component)pair.Value, map);
            root.m_Name = src.m_Name + "(Clone)";
            bool inScene = parent == null || parent.go.inScene;
            foreach (var o in map.Values)
                if (o is GameObject g && inScene)
                {
                    g.inScene = true;
                    objects.Add(g);
                    foreach (var c in g.components) if (c is MonoBehaviour mb) behaviours.Add(mb);
                }
            if (!keepLocal) root.m_Transform.localPosition = src.m_Transform.position;
            root.m_Transform.Attach(parent, -1);
            Sync(root);
            return (Object)map[original];
        }

        private static GameObject CloneNode(GameObject src, Dictionary<object, object> map)
        {
            var g = new GameObject(src.m_Name, false, false) { m_Active = src.m_Active, m_Tag = src.m_Tag };
            map[src] = g;
            foreach (var c in src.components)
            {
                var copy = (Component)Activator.CreateInstance(c.GetType(), true);
                map[c] = copy;
                g.AddRaw(copy);
            }
            foreach (var child in src.m_Transform.children)
                CloneNode(child.go, map).m_Transform.Attach(g.m_Transform, -1);
            return g;
        }

        private static readonly Assembly engine = typeof(Object).Assembly;
        private static void CopyFields(object from, object to, Dictionary<object, object> map)
        {
            for (var t = from.GetType(); t != null && t != typeof(object); t = t.BaseType)
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (f.IsDefined(typeof(NonSerializedAttribute), false) || f.IsInitOnly) continue;
                    // 引擎自己的组件：复制全部状态；脚本：只复制 Unity 会序列化的字段（public 字段）
                    if (t.Assembly != engine && !(f.IsPublic && Serializable(f.FieldType))) continue;
                    f.SetValue(to, CopyValue(f.GetValue(from), map));
                }
        }

        private static bool Serializable(Type t) =>
            t.IsPrimitive || t.IsEnum || t == typeof(string) || typeof(Object).IsAssignableFrom(t)
            || (t.IsValueType && t.Namespace == "UnityEngine")
            || (t.IsArray && t.GetArrayRank() == 1 && Serializable(t.GetElementType()))
            || (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>) && Serializable(t.GetGenericArguments()[0]))
            || typeof(Events.UnityEventBase).IsAssignableFrom(t)
            || (t.IsDefined(typeof(SerializableAttribute), false) && !t.IsGenericType && !typeof(Delegate).IsAssignableFrom(t) && t.Assembly != typeof(object).Assembly);

        private static object CopyValue(object v, Dictionary<object, object> map)
        {
            switch (v)
            {
                case null: return null;
                case Object o: return map.TryGetValue(o, out var m) ? m : o;
                case Events.UnityEventBase e: return Activator.CreateInstance(e.GetType(), true); // 运行时加的监听不随复制
                case string _: return v;
                case Array a:
                    var arr = Array.CreateInstance(a.GetType().GetElementType(), a.Length);
                    for (int i = 0; i < a.Length; i++) arr.SetValue(CopyValue(a.GetValue(i), map), i);
                    return arr;
                case IList l when v.GetType().IsGenericType && v.GetType().GetGenericTypeDefinition() == typeof(List<>):
                    var list = (IList)Activator.CreateInstance(v.GetType());
                    foreach (var x in l) list.Add(CopyValue(x, map));
                    return list;
            }
            var type = v.GetType();
            if (type.IsClass && type.IsDefined(typeof(SerializableAttribute), false) && !(v is Delegate) && type.Assembly != typeof(object).Assembly)
            {
                var copy = System.Runtime.CompilerServices.RuntimeHelpers.GetUninitializedObject(type);
                CopyFields(v, copy, map);
                return copy;
            }
            return v;
        }
    }
}
