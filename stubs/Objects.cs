// Stand-in for Unity 4's object model: Object, GameObject, Component, Behaviour, MonoBehaviour and
// the script attributes. It keeps the scene, the components, the messages found by name,
// Instantiate, Destroy and DontDestroyOnLoad, as the engine does them. No editor, no serialization.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        string objectName;
        internal bool destroyed;

        public virtual string name { get => objectName; set => objectName = value; }

        public static implicit operator bool(Object o) => o is not null && !o.destroyed;

        // Copies the GameObject that holds original, with its components and children, places the copy
        // and returns the copy of original. References inside the copied tree point at the copies.
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            var source = original as GameObject ?? ((Component)original).gameObject;
            var map = new Dictionary<object, object>();
            var copy = source.CopyTree(map, null);
            copy.name = source.name + "(Clone)";
            // The copy is always made active here; in Unity the copy keeps the original's active
            // state, so an inactive prefab gives an inactive clone.
            copy.activeSelf = true;
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            foreach (var pair in map)
                if (pair.Value is MonoBehaviour script)
                    for (var type = script.GetType(); type != typeof(MonoBehaviour); type = type.BaseType)
                        foreach (var field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                            if (field.GetValue(script) is object value && map.TryGetValue(value, out var mapped))
                                field.SetValue(script, mapped);
            return (Object)map[original];
        }

        public static void Destroy(Object obj, float t = 0f)
        {
            if (obj is not null) Engine.destroys.Add((obj, Engine.now + t));
        }

        public static void DontDestroyOnLoad(Object target)
        {
            (target as GameObject ?? ((Component)target).gameObject).keepOnLoad = true;
        }

        internal virtual void DestroyNow()
        {
            destroyed = true;
        }
    }

    public sealed class GameObject : Object
    {
        internal static readonly List<GameObject> all = new List<GameObject>();
        internal readonly List<Component> components = new List<Component>();
        internal bool keepOnLoad;

        public GameObject(string name)
        {
            this.name = name;
            tag = "Untagged";
            activeSelf = true;
            AddComponent<Transform>();
            all.Add(this);
        }

        public string tag { get; set; }
        public bool activeSelf { get; internal set; }
        public Transform transform => (Transform)components[0];

        internal bool activeInHierarchy =>
            !destroyed && activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        /// <summary>
        /// Only the flag changes here; Unity also sends OnEnable or OnDisable to the object's
        /// scripts when its active state in the hierarchy changes.
        /// </summary>
        public void SetActive(bool value) => activeSelf = value;

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public Component AddComponent(Type componentType)
        {
            foreach (RequireComponent require in componentType.GetCustomAttributes(typeof(RequireComponent), true))
                if (GetComponent(require.requiredType) == null) AddComponent(require.requiredType);
            // A new script's Awake waits for the next Engine.Frame here, while Unity calls Awake
            // inside AddComponent when the object is active.
            var component = (Component)Activator.CreateInstance(componentType);
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public Component GetComponent(Type type) => components.Find(type.IsInstanceOfType);
        public T GetComponent<T>() where T : Component => (T)GetComponent(typeof(T));
        public Component GetComponent(string type) => components.Find(c => c.GetType().Name == type);

        public Renderer renderer => GetComponent<Renderer>();
        public Animation animation => GetComponent<Animation>();
        public AudioSource audio => GetComponent<AudioSource>();
        public Rigidbody rigidbody => GetComponent<Rigidbody>();
        public Collider collider => GetComponent<Collider>();
        public Camera camera => GetComponent<Camera>();

        // Calls the named method on every script of this object; one that returns IEnumerator runs as
        // a coroutine.
        public void SendMessage(string methodName, object value = null)
        {
            // A method name that no script has does nothing here, where Unity's SendMessage by
            // default logs an error that the message has no receiver.
            foreach (var component in components.ToArray())
                if (component is MonoBehaviour script) script.Send(methodName, value);
        }

        public static GameObject Find(string name) => all.Find(g => g.activeInHierarchy && g.name == name);
        /// <summary>
        /// A tag that is not defined just finds nothing and gives null here, while Unity throws an
        /// exception for it.
        /// </summary>
        public static GameObject FindWithTag(string tag) => all.Find(g => g.activeInHierarchy && g.tag == tag);
        public static GameObject[] FindGameObjectsWithTag(string tag) =>
            all.FindAll(g => g.activeInHierarchy && g.tag == tag).ToArray();

        internal GameObject CopyTree(Dictionary<object, object> map, Transform parent)
        {
            var copy = new GameObject(name) { tag = tag, activeSelf = activeSelf };
            map[this] = copy;
            map[transform] = copy.transform;
            copy.transform.parent = parent;
            copy.transform.localPosition = transform.localPosition;
            copy.transform.localRotation = transform.localRotation;
            copy.transform.localScale = transform.localScale;
            foreach (var component in components)
                if (component is not Transform)
                {
                    var clone = component.CloneTo(copy);
                    map[component] = clone;
                }
            foreach (var child in transform.children.ToArray())
                child.gameObject.CopyTree(map, copy.transform);
            return copy;
        }

        /// <summary>
        /// No OnDestroy message reaches the scripts here, unlike Unity, which calls OnDestroy on
        /// the scripts of a destroyed object.
        /// </summary>
        internal override void DestroyNow()
        {
            foreach (var child in transform.children.ToArray()) child.gameObject.DestroyNow();
            foreach (var component in components) component.destroyed = true;
            transform.parent = null;
            all.Remove(this);
            destroyed = true;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag { get => gameObject.tag; set => gameObject.tag = value; }
        public override string name { get => gameObject.name; set => gameObject.name = value; }

        public Renderer renderer => gameObject.renderer;
        public Animation animation => gameObject.animation;
        public AudioSource audio => gameObject.audio;
        public Rigidbody rigidbody => gameObject.rigidbody;
        public Collider collider => gameObject.collider;
        public Camera camera => gameObject.camera;

        public Component GetComponent(Type type) => gameObject.GetComponent(type);
        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();

        internal virtual Component CloneTo(GameObject owner)
        {
            var clone = (Component)MemberwiseClone();
            clone.gameObject = owner;
            owner.components.Add(clone);
            return clone;
        }

        internal override void DestroyNow()
        {
            destroyed = true;
            gameObject.components.Remove(this);
        }
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
        static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();
        internal bool awake, started;

        public static void print(object message) => Debug.Log(message);

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            var coroutine = new Coroutine(this, routine);
            Engine.coroutines.Add(coroutine);
            coroutine.Step();
            return coroutine;
        }

        public Coroutine StartCoroutine(string methodName) =>
            StartCoroutine((IEnumerator)FindMessage(GetType(), methodName).Invoke(this, null));

        internal override Component CloneTo(GameObject owner)
        {
            var clone = (MonoBehaviour)base.CloneTo(owner);
            clone.awake = clone.started = false;
            return clone;
        }

        // A message is a method of this name with at most one parameter, on the class or a base,
        // of any visibility.
        internal void Send(string message, object value = null)
        {
            var method = FindMessage(GetType(), message);
            if (method == null) return;
            object result;
            try
            {
                result = method.Invoke(this, BindingFlags.DoNotWrapExceptions, null,
                    method.GetParameters().Length == 0 ? null : new[] { value }, null);
            }
            catch (Exception e)
            {
                Debug.LogException(e);
                return;
            }
            if (result is IEnumerator routine) StartCoroutine(routine);
        }

        static MethodInfo FindMessage(Type type, string name)
        {
            if (messages.TryGetValue((type, name), out var found)) return found;
            for (var t = type; found == null && t != typeof(MonoBehaviour); t = t.BaseType)
                foreach (var method in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (method.Name == name && method.GetParameters().Length <= 1) found = method;
            return messages[(type, name)] = found;
        }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute
    {
        internal readonly Type requiredType;

        public RequireComponent(Type requiredComponent) => requiredType = requiredComponent;
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ExecuteInEditMode : Attribute
    {
    }
}
