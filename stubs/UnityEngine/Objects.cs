// Stand-in for the Unity engine: Object, GameObject, components and transforms. Not Unity's code.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        static int nextId;
        internal int id = ++nextId;
        internal bool destroyed;
        string objName = "";
        public virtual string name { get => objName; set => objName = value ?? ""; }

        public static implicit operator bool(Object o) => !ReferenceEquals(o, null) && !o.destroyed;
        public static bool operator ==(Object a, Object b)
        {
            bool an = !a, bn = !b;
            if (an || bn) return an && bn;
            return ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) => !(a == b);
        public override bool Equals(object o) => o is Object u ? this == u : (o == null && !this);
        public override int GetHashCode() => id;
        public override string ToString() => name;
        public int GetInstanceID() => id;

        public static void Destroy(Object o) => Engine.Destroy(o, 0f);
        public static void Destroy(Object o, float t) => Engine.Destroy(o, t);
        public static void DontDestroyOnLoad(Object o)
        {
            var go = o as GameObject ?? (o as Component)?.gameObject;
            // On a child object this marks its root as kept; Unity only accepts root objects or
            // their components and warns otherwise.
            if (go) go.Root.keep = true;
        }

        public static Object Instantiate(Object original)
        {
            if (original is GameObject go) return Engine.Clone(go);
            if (original is Component c) return Engine.Clone(c.gameObject).GetComponent(c.GetType());
            throw new ArgumentException("The Object you want to instantiate is null.");
        }
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            if (!original) throw new ArgumentException("The Object you want to instantiate is null.");
            var o = Instantiate(original);
            var t = (o as GameObject)?.transform ?? ((Component)o).transform;
            t.position = position; t.rotation = rotation;
            return o;
        }
        public static T Instantiate<T>(T original) where T : Object => (T)Instantiate((Object)original);

        /// <summary>Every live scene object of the type, active or not (prefabs left out).</summary>
        public static T[] FindObjectsOfTypeAll<T>() where T : Object
            => Engine.Live.SelectMany(g => g.components).OfType<T>().Concat(Engine.Live.OfType<T>()).ToArray();

        public static T[] FindObjectsOfType<T>() where T : Object
            => Engine.Live.Where(g => g.activeInHierarchy).SelectMany(g => g.components).OfType<T>().ToArray();

        public static T FindObjectOfType<T>() where T : Object => FindObjectsOfType<T>().FirstOrDefault();
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool active = true, isPrefab, keep;
        public string tag = "Untagged";
        public Transform transform { get; }

        public GameObject(string name) : this(name, false) { }
        internal GameObject(string name, bool prefab)
        {
            this.name = name;
            isPrefab = prefab;
            // Every object here gets a RectTransform; Unity gives a new GameObject a plain
            // Transform, so checks for RectTransform succeed here where they would fail there.
            transform = new RectTransform { gameObject = this };
            components.Add(transform);
            Engine.Register(this);
        }

        /// <summary>A prefab: kept out of the scene, never woken or updated; Instantiate copies it.</summary>
        public static GameObject CreatePrefab(string name) => new GameObject(name, true);

        internal GameObject Root { get { var t = transform; while (t.parent != null) t = t.parent; return t.gameObject; } }
        internal bool IsPrefabPart => Root.isPrefab;

        public GameObject gameObject => this;
        public bool activeSelf => active;
        public bool activeInHierarchy => active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
        public void SetActive(bool value)
        {
            if (active == value) return;
            active = value;
            if (value && !IsPrefabPart) Engine.Activated(this);
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
        public Component AddComponent(Type type)
        {
            var c = (Component)Activator.CreateInstance(type, true);
            c.gameObject = this;
            c.name = name;
            components.Add(c);
            if (!IsPrefabPart) Engine.ComponentAdded(c);
            return c;
        }
        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
        public Component GetComponent(Type t) => components.FirstOrDefault(t.IsInstanceOfType);

        /// <summary>
        /// Matches the whole name only; Unity also accepts a slash-separated path.
        /// </summary>
        public static GameObject Find(string name)
            => Engine.Live.FirstOrDefault(g => g.activeInHierarchy && g.name == name);
        /// <summary>
        /// A tag that is not defined gives an empty array in this stub, unlike Unity, which throws.
        /// </summary>
        public static GameObject[] FindGameObjectsWithTag(string tag)
            => Engine.Live.Where(g => g.activeInHierarchy && g.tag == tag).ToArray();
    }

    public class Component : Object
    {
        internal bool awoken;
        /// <summary>Engine work done once a frame after the scripts' Update (animation time, agent moves).</summary>
        internal virtual void Tick(float dt) { }
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;
        public override string name { get => gameObject != null ? gameObject.name : base.name; set { if (gameObject != null) gameObject.name = value; else base.name = value; } }
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;
    }

    public enum Space { World, Self }

    public class Transform : Component
    {
        internal readonly List<Transform> children = new List<Transform>();
        Transform parentT;
        public Vector3 localPosition;
        public Quaternion rotation = Quaternion.identity;
        public Vector3 localScale = new Vector3(1, 1, 1);

        public Transform parent { get => parentT; set => SetParent(value); }
        public void SetParent(Transform p)
        {
            var world = position;
            parentT?.children.Remove(this);
            parentT = p;
            p?.children.Add(this);
            position = world;
        }
        public Vector3 position
        {
            // World position is the parent's position plus the local position, with no parent
            // rotation or scale applied, unlike Unity.
            get => parentT == null ? localPosition : parentT.position + localPosition;
            set => localPosition = parentT == null ? value : value - parentT.position;
        }
        /// <summary>
        /// Searches only direct children by exact name; Unity also takes a slash-separated path.
        /// </summary>
        public Transform Find(string n) => children.FirstOrDefault(c => c.name == n);

        public void Translate(Vector3 v) => Translate(v, Space.Self);
        public void Translate(Vector3 v, Space space) => position += space == Space.World ? v : rotation * v;
        public void Rotate(Vector3 euler, Space space)
            => rotation = space == Space.Self ? rotation * Quaternion.Euler(euler) : Quaternion.Euler(euler) * rotation;
        public void Rotate(Vector3 axis, float angle, Space space) => Rotate(axis.normalized * angle, space);
        public void LookAt(Vector3 target)
        {
            var d = target - position;
            if (d.sqrMagnitude > 1e-10f) rotation = Quaternion.LookRotation(d);
        }
    }

    public class RectTransform : Transform
    {
        public Vector2 sizeDelta = new Vector2(100, 100);
    }
}
