// Stand-in for the Unity engine: UnityEngine.Object, GameObject, Component, Transform, RectTransform,
// Behaviour and MonoBehaviour. Not Unity; a plain replacement that lets the game's scripts run headless.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        internal virtual bool IsGone => false;
        public virtual string name { get; set; }

        public static bool operator ==(Object a, Object b)
        {
            bool aNull = a is null || a.IsGone, bNull = b is null || b.IsGone;
            if (aNull || bNull) return aNull && bNull;
            return ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) => !(a == b);
        public override bool Equals(object other) => other is Object o ? this == o : other is null && IsGone;
        public override int GetHashCode() => System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this);

        /// <summary>
        /// The rotation argument is unused, while Unity sets the clone's rotation from it.
        /// </summary>
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            GameObject clone = original.CloneTree(null);
            clone.name = original.name + "(Clone)";
            clone.transform.position = position;
            if (clone.activeInHierarchy) Engine.Wake(clone);
            return clone;
        }

        public static void Destroy(Object obj)
        {
            // Only a GameObject is queued. Destroying a Component does nothing here, whereas Unity
            // removes that component.
            if (obj is GameObject go) Engine.destroyQueue.Add(go);
        }

        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target as GameObject ?? (target as Component)?.gameObject;
            if (go != null) go.kept = true;
        }

        public static T[] FindObjectsOfType<T>() where T : Component
        {
            return Engine.objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<T>()).ToArray();
        }

        public static T FindObjectOfType<T>() where T : Component => FindObjectsOfType<T>().FirstOrDefault();
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool kept;
        internal bool gone;
        internal bool prefab;
        public bool activeSelf { get; private set; } = true;
        public Transform transform { get; private set; }

        internal override bool IsGone => gone;

        public GameObject(string name, params Type[] componentTypes)
        {
            this.name = name;
            transform = componentTypes.Contains(typeof(RectTransform)) ? new RectTransform() : new Transform();
            transform.gameObject = this;
            components.Add(transform);
            Engine.objects.Add(this);
            foreach (Type t in componentTypes)
            {
                if (t != typeof(RectTransform)) AddComponent(t);
            }
        }

        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value)
        {
            bool was = activeInHierarchy;
            activeSelf = value;
            // Going inactive sends no OnDisable here, unlike Unity.
            if (!was && activeInHierarchy && !Engine.building) Engine.Wake(this);
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public Component AddComponent(Type type)
        {
            Component c = (Component)Activator.CreateInstance(type);
            c.gameObject = this;
            components.Add(c);
            if (!Engine.building && !prefab && activeInHierarchy) Engine.WakeComponent(c);
            return c;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
        public T[] GetComponents<T>() => components.OfType<T>().ToArray();

        internal GameObject CloneTree(Transform parent)
        {
            GameObject clone = new GameObject(name, transform is RectTransform ? new[] { typeof(RectTransform) } : Type.EmptyTypes);
            clone.activeSelf = activeSelf;
            clone.transform.position = transform.position;
            clone.transform.localScale = transform.localScale;
            if (transform is RectTransform rt) ((RectTransform)clone.transform).anchoredPosition = rt.anchoredPosition;
            clone.transform.SetParent(parent);
            foreach (Component c in components.Skip(1))
            {
                // MemberwiseClone is shallow, so a field that pointed at an object inside the
                // original tree still points at the original. Unity remaps such references to the
                // clone's counterparts.
                Component copy = c.Copy();
                copy.gameObject = clone;
                clone.components.Add(copy);
            }
            foreach (Transform child in transform.children.ToList()) child.gameObject.CloneTree(clone.transform);
            return clone;
        }

        public static GameObject Find(string name)
        {
            return Engine.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        internal override bool IsGone => gameObject == null;
        public override string name { get => gameObject.name; set => gameObject.name = value; }

        public T GetComponent<T>() => gameObject.GetComponent<T>();

        public T[] GetComponentsInChildren<T>()
        {
            List<T> found = new List<T>();
            Collect(transform, found);
            return found.ToArray();
        }

        static void Collect<T>(Transform t, List<T> found)
        {
            if (!t.gameObject.activeInHierarchy) return;
            found.AddRange(t.gameObject.components.OfType<T>());
            foreach (Transform child in t.children) Collect(child, found);
        }

        internal virtual Component Copy()
        {
            Component copy = (Component)MemberwiseClone();
            if (copy is MonoBehaviour mb) mb.awoken = mb.started = false;
            return copy;
        }
    }

    public class Transform : Component, IEnumerable
    {
        /// <summary>
        /// A plain field, so moving a parent does not move its children, and SetParent leaves the
        /// value as it is. In Unity, position is in world space and follows the parent.
        /// </summary>
        public Vector3 position;
        public Vector3 localScale = Vector3.one;
        internal readonly List<Transform> children = new List<Transform>();
        Transform parentTransform;

        public Transform parent { get => parentTransform; set => SetParent(value); }
        public int childCount => children.Count;

        public void SetParent(Transform newParent)
        {
            parentTransform?.children.Remove(this);
            parentTransform = newParent;
            newParent?.children.Add(this);
        }

        public Transform GetChild(int index)
        {
            if (index < 0 || index >= children.Count) throw new UnityException("Transform child out of bounds");
            return children[index];
        }

        public IEnumerator GetEnumerator() => children.ToList().GetEnumerator();

        internal override Component Copy() => throw new InvalidOperationException("transforms are copied with their object");
    }

    public class RectTransform : Transform
    {
        public Vector2 anchoredPosition;
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        public Coroutine StartCoroutine(IEnumerator routine) => Engine.StartCoroutine(this, routine);
    }

    public class UnityException : Exception
    {
        public UnityException(string message) : base(message) { }
    }
}
