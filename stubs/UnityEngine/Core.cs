// 替身：Unity 引擎的场景对象（stand-in for Unity: Object, GameObject, Component, Behaviour, MonoBehaviour, Transform, RectTransform）
// 没有场景与预制体：节点按需生成（Find 补齐路径、GetChild 补齐子节点、GetComponent<T> 补上缺的组件）。
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        [NonSerialized] internal string m_Name;
        [NonSerialized] internal bool destroyed;

        public string name
        {
            get => this is Component c && c.go != null ? c.go.m_Name : m_Name;
            set { if (this is Component c && c.go != null) c.go.m_Name = value; else m_Name = value; }
        }

        // Unity 的“假 null”：已销毁的对象与 null 相等
        public static bool operator ==(Object x, Object y)
        {
            bool xn = (object)x == null || x.destroyed, yn = (object)y == null || y.destroyed;
            return xn || yn ? xn && yn : ReferenceEquals(x, y);
        }
        public static bool operator !=(Object x, Object y) => !(x == y);
        public override bool Equals(object other) => ReferenceEquals(this, other);
        public override int GetHashCode() => base.GetHashCode();
        public override string ToString() => (name ?? "") + " (" + GetType().FullName + ")";

        public static void Destroy(Object obj) => EngineHost.Destroy(obj);
        public static void DontDestroyOnLoad(Object target) { }   // 载入场景不卸载任何对象（见 SceneManager）
        public static T Instantiate<T>(T original) where T : Object => (T)EngineHost.Instantiate(original, null, false);
        public static T Instantiate<T>(T original, Transform parent) where T : Object => (T)EngineHost.Instantiate(original, parent, true);
    }

    public sealed class GameObject : Object
    {
        [NonSerialized] internal List<Component> components = new List<Component>();
        [NonSerialized] internal Transform m_Transform;
        [NonSerialized] internal bool m_Active = true;
        [NonSerialized] internal bool inScene;    // false：Resources 载入的模板（不在场景中，不跑生命周期）
        [NonSerialized] internal bool live;       // 上次同步时的“在场景中且 activeInHierarchy”
        [NonSerialized] internal string m_Tag = "Untagged";

        public GameObject() : this("New Game Object") { }
        public GameObject(string name) : this(name, true, true) { live = true; }
        internal GameObject(string name, bool inScene, bool withTransform)
        {
            m_Name = name;
            this.inScene = inScene;
            // Every new object gets a RectTransform here, whereas in Unity a new GameObject gets a
            // plain Transform.
            if (withTransform) AddRaw(new RectTransform());
            if (inScene) EngineHost.objects.Add(this);
        }

        internal void AddRaw(Component c)
        {
            c.go = this;
            components.Add(c);
            if (c is Transform t && m_Transform == null) m_Transform = t;
            if (inScene && c is MonoBehaviour mb) EngineHost.behaviours.Add(mb);
        }

        public Transform transform => m_Transform;
        public GameObject gameObject => this;
        public bool activeSelf => m_Active;
        public bool activeInHierarchy => m_Active && (m_Transform.parent == null || m_Transform.parent.go.activeInHierarchy);
        public string tag { get => m_Tag; set => m_Tag = value; }

        public void SetActive(bool value)
        {
            if (m_Active == value) return;
            m_Active = value;
            EngineHost.Sync(this);
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
        public Component AddComponent(Type type)
        {
            var c = (Component)Activator.CreateInstance(type, true);
            AddRaw(c);
            if (live) EngineHost.Wake(c);
            return c;
        }

        // 与 Unity 不同：找不到具体组件类型 T 时补上一个（没有预制体，视图按需生成）
        public T GetComponent<T>()
        {
            foreach (var c in components) if (c is T t && !c.destroyed) return t;
            return typeof(Component).IsAssignableFrom(typeof(T)) ? (T)(object)GetComponent(typeof(T)) : default;
        }
        public Component GetComponent(Type type)
        {
            foreach (var c in components) if (type.IsInstanceOfType(c) && !c.destroyed) return c;
            // The Type overload also adds a component when none matches, unless the type is
            // abstract, an interface or has no public parameterless constructor; Unity returns
            // null instead.
            return type.IsAbstract || type.IsInterface || type.GetConstructor(Type.EmptyTypes) == null ? null : AddComponent(type);
        }

        public static GameObject FindGameObjectWithTag(string tag)
        {
            // Any tag string is accepted and an unknown one gives null, unlike Unity, which throws
            // for a tag that is not defined.
            foreach (var g in EngineHost.objects) if (!g.destroyed && g.m_Tag == tag && g.activeInHierarchy) return g;
            return null;
        }
    }

    public class Component : Object
    {
        [NonSerialized] internal GameObject go;
        public GameObject gameObject => go;
        public Transform transform => go?.m_Transform;
        public string tag { get => go.tag; set => go.tag = value; }
        public T GetComponent<T>() => go.GetComponent<T>();
        public T GetComponentInParent<T>()
        {
            // Components on inactive objects are returned too, unlike Unity, whose default search
            // skips inactive objects.
            for (var t = transform; t != null; t = t.parent)
                foreach (var c in t.go.components) if (c is T r && !c.destroyed) return r;
            return default;
        }
        public T[] GetComponentsInChildren<T>(bool includeInactive = false)
        {
            var list = new List<T>();
            if (!includeInactive && !go.activeInHierarchy) return list.ToArray();
            foreach (var c in go.components) if (c is T r && !c.destroyed) list.Add(r);
            foreach (var child in transform.children) list.AddRange(child.GetComponentsInChildren<T>(includeInactive));
            return list.ToArray();
        }
    }

    public class Behaviour : Component
    {
        private bool m_Enabled = true;
        [NonSerialized] internal bool awoken, onEnabled, started;
        public bool enabled
        {
            get => m_Enabled;
            set
            {
                if (m_Enabled == value) return;
                m_Enabled = value;
                if (go != null && go.live && awoken) EngineHost.SetEnabledState(this, value);
            }
        }
        public bool isActiveAndEnabled => m_Enabled && go != null && go.activeInHierarchy;
    }

    public class MonoBehaviour : Behaviour
    {
        public Coroutine StartCoroutine(IEnumerator routine) => EngineHost.StartCoroutine(this, routine);
        public void StopCoroutine(IEnumerator routine) => EngineHost.StopCoroutine(this, routine);
        public void StopCoroutine(Coroutine routine) { if (routine != null) routine.done = true; }
        public void StopAllCoroutines() => EngineHost.StopCoroutines(this);
    }

    public class Transform : Component, IEnumerable
    {
        [NonSerialized] internal Transform m_Parent;
        [NonSerialized] internal List<Transform> children = new List<Transform>();
        private Vector3 m_LocalPosition;
        private Vector3 m_LocalScale = Vector3.one;
        private Quaternion m_LocalRotation = Quaternion.identity;

        public Vector3 localPosition { get => m_LocalPosition; set => m_LocalPosition = value; }
        public Vector3 localScale { get => m_LocalScale; set => m_LocalScale = value; }
        public Quaternion localRotation { get => m_LocalRotation; set => m_LocalRotation = value; }
        // 世界坐标只累加父节点位置（不计缩放与旋转）
        public Vector3 position
        {
            get => m_Parent == null ? m_LocalPosition : m_Parent.position + m_LocalPosition;
            set => m_LocalPosition = m_Parent == null ? value : value - m_Parent.position;
        }
        /// <summary>
        /// Rotation and scale are ignored, so this is only a translation, unlike Unity's full
        /// inverse transform.
        /// </summary>
        public Vector3 InverseTransformPoint(Vector3 position) => position - this.position;
        public void Rotate(float xAngle, float yAngle, float zAngle) =>
            m_LocalRotation.euler = m_LocalRotation.euler + new Vector3(xAngle, yAngle, zAngle);

        public Transform parent { get => m_Parent; set => SetParent(value); }
        public Transform root => m_Parent == null ? this : m_Parent.root;
        public int childCount => children.Count;

        public void SetParent(Transform p) => SetParent(p, true);
        public void SetParent(Transform p, bool worldPositionStays)
        {
            var world = position;
            Attach(p, -1);
            // Only world position is kept; Unity also keeps world rotation and scale when
            // worldPositionStays is true.
            if (worldPositionStays) position = world;
            EngineHost.Sync(go);
        }
        internal void Attach(Transform p, int index)
        {
            m_Parent?.children.Remove(this);
            m_Parent = p;
            if (p != null) { if (index < 0) p.children.Add(this); else p.children.Insert(index, this); }
        }

        public void SetAsFirstSibling() { if (m_Parent != null) { m_Parent.children.Remove(this); m_Parent.children.Insert(0, this); } }
        public void SetAsLastSibling() { if (m_Parent != null) { m_Parent.children.Remove(this); m_Parent.children.Add(this); } }
        /// <summary>
        /// A root object reports 0 and the sibling setters leave it alone, whereas Unity orders
        /// root objects within their scene.
        /// </summary>
        public int GetSiblingIndex() => m_Parent == null ? 0 : m_Parent.children.IndexOf(this);
        public void SetSiblingIndex(int index)
        {
            if (m_Parent == null) return;
            m_Parent.children.Remove(this);
            m_Parent.children.Insert(Math.Max(0, Math.Min(index, m_Parent.children.Count)), this);
        }

        // 与 Unity 不同：路径上缺的节点按需生成（活动状态）
        public Transform Find(string n)
        {
            var t = this;
            foreach (var part in n.Split('/'))
            {
                if (part.Length == 0) continue;
                Transform next = null;
                foreach (var c in t.children) if (c.go.m_Name == part && !c.destroyed) { next = c; break; }
                t = next ?? t.NewChild(part);
            }
            return t;
        }

        // 与 Unity 不同：下标超出时补齐子节点
        public Transform GetChild(int index)
        {
            while (children.Count <= index) NewChild("child" + children.Count);
            return children[index];
        }

        internal Transform NewChild(string childName)
        {
            var g = new GameObject(childName, go.inScene, true);
            g.m_Transform.Attach(this, -1);
            g.live = go.live;
            return g.m_Transform;
        }

        public IEnumerator GetEnumerator() => children.ToArray().GetEnumerator();
    }

    public class RectTransform : Transform
    {
        private Vector2 m_SizeDelta = new Vector2(100, 100);
        public Vector2 sizeDelta { get => m_SizeDelta; set => m_SizeDelta = value; }
        public Vector2 anchoredPosition { get => localPosition; set => localPosition = new Vector3(value.x, value.y, localPosition.z); }
        /// <summary>
        /// The rect is centred on a fixed middle pivot and ignores anchors, while Unity's rect
        /// depends on pivot and anchor stretch.
        /// </summary>
        public Rect rect => new Rect(-m_SizeDelta.x / 2, -m_SizeDelta.y / 2, m_SizeDelta.x, m_SizeDelta.y);
    }

    public class YieldInstruction { }

    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour owner;
        internal IEnumerator root;
        internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        internal object wait;
        internal float resumeAt;
        internal int yieldFrame;
        internal bool done;
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public sealed class WaitForEndOfFrame : YieldInstruction { }

    public class AsyncOperation : YieldInstruction
    {
        public bool isDone { get; internal set; } = true;
        public float progress => isDone ? 1f : 0f;
        /// <summary>
        /// Setting this changes neither isDone nor progress here; in Unity a scene load with it
        /// false stops at progress 0.9.
        /// </summary>
        public bool allowSceneActivation { get; set; } = true;
    }
}
