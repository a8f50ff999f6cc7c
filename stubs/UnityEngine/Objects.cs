// Stand-in for the Unity engine (UnityEngine): objects, components, the scene's hierarchy and
// MonoBehaviour messages. Not the engine; a plain runtime that the host (example, tests) drives.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;
        string objectName;
        public virtual string name { get => objectName; set => objectName = value; }

        static bool IsNull(Object o) => o is null || o.destroyed;
        public static bool operator ==(Object a, Object b) => IsNull(a) ? IsNull(b) : !IsNull(b) && ReferenceEquals(a, b);
        public static bool operator !=(Object a, Object b) => !(a == b);
        public static implicit operator bool(Object o) => !IsNull(o);
        public override bool Equals(object o) => o is Object other ? this == other : o is null && IsNull(this);
        public override int GetHashCode() => base.GetHashCode();
        /// <summary>
        /// Gives the bare name; Unity's ToString adds the type in parentheses after it.
        /// </summary>
        public override string ToString() => name;

        public static T Instantiate<T>(T original) where T : Object => (T)Instantiate((Object)original);
        public static Object Instantiate(Object original)
        {
            GameObject source = original as GameObject ?? ((Component)original).gameObject;
            var map = new Dictionary<Object, Object>();
            bool building = Engine.building;
            Engine.building = true;
            GameObject copy = GameObject.CloneTree(source, null, map);
            copy.name = source.name + "(Clone)";
            foreach (var pair in map.ToList())
                if (pair.Key is Component c) GameObject.CopyFields(c, (Component)pair.Value, map);
            Engine.building = building;
            copy.ActivateTree();
            return map[original];
        }

        public static void Destroy(Object o)
        {
            if (o is null) return;
            Engine.pendingDestroy.Add(o);
        }
        public static void DontDestroyOnLoad(Object o)
        {
            GameObject go = o as GameObject ?? ((Component)o).gameObject;
            go.transform.root.gameObject.keep = true;
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool activeSelfFlag = true, keep, prefab;
        public string tag = "Untagged";

        public GameObject(string name) : this(name, true) { }
        internal GameObject(string name, bool inScene)
        {
            this.name = name;
            // Every object, in the scene or a prefab, gets a RectTransform as component 0, and
            // transform casts to it; Unity gives objects that are not UI a plain Transform.
            components.Add(new RectTransform { gameObject = this });
            prefab = !inScene;
            if (inScene) Engine.roots.Add(this);
        }

        /// <summary>For the host: takes a new root object out of the scene as a prefab template, so
        /// it and the children added to it get no messages and are not found.</summary>
        public GameObject AsPrefab()
        {
            Engine.roots.Remove(this);
            prefab = true;
            return this;
        }

        public Transform transform => (Transform)components[0];
        public GameObject gameObject => this;
        public bool activeSelf => activeSelfFlag;
        public bool activeInHierarchy => !destroyed && !prefab && activeSelfFlag && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value)
        {
            if (activeSelfFlag == value) return;
            bool was = activeInHierarchy;
            activeSelfFlag = value;
            if (!was && activeInHierarchy) ActivateTree();
            else if (was && !activeInHierarchy) DeactivateTree();
        }

        internal IEnumerable<GameObject> Tree()
        {
            yield return this;
            foreach (Transform child in transform.children.ToList())
                foreach (var g in child.gameObject.Tree()) yield return g;
        }

        internal void ActivateTree()
        {
            if (!activeInHierarchy || Engine.building) return;
            foreach (var c in components.ToList()) if (c is Behaviour b) b.Activate();
            foreach (Transform child in transform.children.ToList()) child.gameObject.ActivateTree();
        }
        internal void DeactivateTree()
        {
            foreach (var c in components.ToList()) if (c is Behaviour b) b.Deactivate();
            foreach (Transform child in transform.children.ToList())
                if (child.gameObject.activeSelfFlag) child.gameObject.DeactivateTree();
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
        public Component AddComponent(Type type)
        {
            var c = (Component)Activator.CreateInstance(type);
            c.gameObject = this;
            // As the engine serializes them, a component's string fields start empty, not null.
            for (Type t = type; t != typeof(Component); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (f.FieldType == typeof(string) && (f.IsPublic || f.IsDefined(typeof(SerializeField))) && f.GetValue(c) == null)
                        f.SetValue(c, "");
            components.Add(c);
            if (c is Behaviour b && activeInHierarchy && !Engine.building) b.Activate();
            return c;
        }
        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault(c => !(c as Object).destroyed);
        public Component GetComponent(Type type) => components.FirstOrDefault(c => type.IsInstanceOfType(c) && !c.destroyed);
        public T[] GetComponents<T>() => components.OfType<T>().ToArray();
        public T GetComponentInChildren<T>() => GetComponentsInChildren<T>().FirstOrDefault();
        public T[] GetComponentsInChildren<T>(bool includeInactive = false)
            => Tree().Where(g => includeInactive || g.activeInHierarchy || g == this).SelectMany(g => g.components.OfType<T>()).ToArray();

        public static GameObject Find(string name)
        {
            string[] path = name.Trim('/').Split('/');
            foreach (var root in Engine.AllObjects().ToList())
            {
                if (!root.activeInHierarchy || root.name != path[path.Length - 1]) continue;
                Transform t = root.transform;
                bool fits = true;
                for (int i = path.Length - 2; i >= 0 && fits; i--)
                {
                    t = t.parent;
                    fits = t != null && t.name == path[i];
                }
                if (fits) return root;
            }
            return null;
        }

        internal static GameObject CloneTree(GameObject source, Transform parent, Dictionary<Object, Object> map)
        {
            var copy = new GameObject(source.name, false) { activeSelfFlag = source.activeSelfFlag, tag = source.tag };
            copy.components.Clear();
            map[source] = copy;
            foreach (var c in source.components)
            {
                var cc = (Component)Activator.CreateInstance(c.GetType());
                cc.gameObject = copy;
                copy.components.Add(cc);
                map[c] = cc;
            }
            if (parent != null) copy.transform.SetParent(parent, false);
            else { copy.prefab = false; Engine.roots.Add(copy); }
            foreach (Transform child in source.transform.children) CloneTree(child.gameObject, copy.transform, map);
            return copy;
        }

        // Copies every field of a component to its clone, pointing references inside the cloned
        // hierarchy at their clones; events keep only their wired calls, pointed the same way.
        internal static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
        {
            for (Type t = from.GetType(); t != typeof(Component); t = t.BaseType)
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    object v = f.GetValue(from);
                    if (!NotCopied.Contains(f.Name)) f.SetValue(to, Remap(v, map));
                }
        }
        static readonly HashSet<string> NotCopied = new HashSet<string> { "<gameObject>k__BackingField", "children", "parentTransform", "awoken", "started", "live", "coroutines" };
        static object Remap(object v, Dictionary<Object, Object> map)
        {
            if (v is Object o) return map.TryGetValue(o, out var n) ? n : o;
            if (v is Events.UnityEventBase e) return e.Clone(o => (Object)Remap(o, map));
            if (v is IList list && v.GetType().IsGenericType && !(v is Array))
            {
                var copy = (IList)Activator.CreateInstance(v.GetType());
                foreach (var item in list) copy.Add(Remap(item, map));
                return copy;
            }
            if (v is Array arr && arr.GetType().GetElementType().IsSubclassOf(typeof(Object)))
            {
                var copy = (Array)arr.Clone();
                for (int i = 0; i < copy.Length; i++) copy.SetValue(Remap(copy.GetValue(i), map), i);
                return copy;
            }
            return v;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public override string name { get => gameObject.name; set => gameObject.name = value; }
        public string tag { get => gameObject.tag; set => gameObject.tag = value; }
        public T GetComponent<T>() => gameObject.GetComponent<T>();
        public Component GetComponent(Type type) => gameObject.GetComponent(type);
        public T[] GetComponents<T>() => gameObject.GetComponents<T>();
        public T GetComponentInChildren<T>() => gameObject.GetComponentInChildren<T>();
        public T[] GetComponentsInChildren<T>(bool includeInactive = false) => gameObject.GetComponentsInChildren<T>(includeInactive);
    }

    public class Transform : Component, IEnumerable
    {
        internal readonly List<Transform> children = new List<Transform>();
        internal Transform parentTransform;
        public Vector3 localPosition, localScale = new Vector3(1, 1, 1);
        /// <summary>The parents' offsets added up: nothing rotates or scales here.</summary>
        public Vector3 position => parentTransform == null ? localPosition : parentTransform.position + localPosition;

        public Transform parent => parentTransform;
        public Transform root => parentTransform == null ? this : parentTransform.root;
        public int childCount => children.Count;
        public Transform GetChild(int i) => children[i];
        public IEnumerator GetEnumerator() => children.ToList().GetEnumerator();
        public void SetParent(Transform p) => SetParent(p, true);
        /// <summary>
        /// worldPositionStays is ignored and localPosition is kept as is, so with true the world
        /// position changes, whereas Unity adjusts localPosition to keep it.
        /// </summary>
        public void SetParent(Transform p, bool worldPositionStays)
        {
            bool was = gameObject.activeInHierarchy;
            if (parentTransform != null) parentTransform.children.Remove(this);
            else Engine.roots.Remove(gameObject);
            parentTransform = p;
            if (p != null) { p.children.Add(this); gameObject.prefab = p.gameObject.prefab; }
            else if (!gameObject.prefab) Engine.roots.Add(gameObject);
            if (!was && gameObject.activeInHierarchy) gameObject.ActivateTree();
            else if (was && !gameObject.activeInHierarchy) gameObject.DeactivateTree();
        }
        public void SetAsLastSibling()
        {
            if (parentTransform == null) return;
            parentTransform.children.Remove(this);
            parentTransform.children.Add(this);
        }
        public Transform Find(string path)
        {
            Transform t = this;
            foreach (var part in path.Split('/'))
            {
                t = t.children.FirstOrDefault(c => c.name == part);
                if (t == null) return null;
            }
            return t;
        }
        public void Translate(float x, float y, float z) => localPosition += new Vector3(x, y, z);
    }

    public class RectTransform : Transform
    {
        public Vector2 sizeDelta, anchoredPosition;
        /// <summary>
        /// Always at (0, 0) with sizeDelta as its size; Unity works the rect out from the anchors
        /// and pivot, so with a centred pivot x and y are minus half the size, and sizeDelta is the
        /// size only when the anchors meet.
        /// </summary>
        public Rect rect => new Rect(0, 0, sizeDelta.x, sizeDelta.y);
    }

    public class Behaviour : Component
    {
        bool enabledFlag = true;
        internal bool awoken, started, live;
        public bool enabled
        {
            get => enabledFlag;
            set
            {
                enabledFlag = value;
                if (value && awoken && gameObject.activeInHierarchy) Activate();
                else if (!value) Deactivate();
            }
        }
        public bool isActiveAndEnabled => enabledFlag && gameObject != null && gameObject.activeInHierarchy;

        internal void Activate()
        {
            if (!awoken)
            {
                awoken = true;
                if (this is MonoBehaviour m) Engine.BeforeAwake?.Invoke(m);
                Engine.Send(this, "Awake");
            }
            if (enabledFlag && !live && gameObject.activeInHierarchy)
            {
                live = true;
                Engine.Send(this, "OnEnable");
            }
        }
        internal void Deactivate()
        {
            if (!live) return;
            live = false;
            Engine.Send(this, "OnDisable");
            if (!gameObject.activeInHierarchy && this is MonoBehaviour m) m.StopAllCoroutines();
        }
    }

    public class MonoBehaviour : Behaviour
    {
        internal readonly List<Coroutine> coroutines = new List<Coroutine>();

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            var co = new Coroutine(this, routine);
            coroutines.Add(co);
            Engine.coroutines.Add(co);
            co.Step();
            return co;
        }
        public void StopCoroutine(Coroutine co) { if (co != null) co.done = true; }
        public void StopCoroutine(IEnumerator routine) { foreach (var co in coroutines) if (co.Runs(routine)) co.done = true; }
        public void StopAllCoroutines() { foreach (var co in coroutines) co.done = true; coroutines.Clear(); }
    }

    [AttributeUsage(AttributeTargets.Field)] public class HideInInspector : Attribute { }
    [AttributeUsage(AttributeTargets.Field)] public class SerializeField : Attribute { }
    /// <summary>
    /// Both constructors drop their line counts, which Unity's attribute keeps in minLines and
    /// maxLines.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)] public class TextAreaAttribute : Attribute { public TextAreaAttribute() { } public TextAreaAttribute(int min, int max) { } }
}
