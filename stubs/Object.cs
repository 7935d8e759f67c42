// Stand-in for the Unity engine (UnityEngine.Object, GameObject, Component, Behaviour, MonoBehaviour):
// only the members this project calls, doing the plain thing Unity does. Not Unity itself.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }
        internal bool destroyed;

        // As in Unity, a destroyed object compares equal to null.
        public static bool operator ==(Object a, Object b) => a is null || b is null ? (a ?? b) is null || (a ?? b).destroyed : ReferenceEquals(a, b);
        public static bool operator !=(Object a, Object b) => !(a == b);
        public override bool Equals(object other) => other is Object o && this == o;
        public override int GetHashCode() => base.GetHashCode();

        // Clones a GameObject with its components' field values and its children, as Unity instantiates a prefab.
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            // Only a GameObject original is handled here; Unity also accepts a component and
            // returns the clone's matching component.
            GameObject clone = UnityHost.Clone(original as GameObject, null);
            clone.name = original.name + "(Clone)";
            clone.transform.position = position;
            clone.transform.rotation = rotation;
            return clone as T;
        }

        public static void Destroy(Object obj, float t = 0f)
        {
            if (t > 0f) UnityHost.delayed.Add((Time.time + t, obj));
            else UnityHost.DestroyNow(obj);
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        internal List<Component> components = new List<Component>();
        bool active = true;

        public GameObject(string name = "GameObject", params Type[] components)
        {
            this.name = name;
            transform = (Transform)AddComponent(Array.IndexOf(components, typeof(RectTransform)) >= 0 ? typeof(RectTransform) : typeof(Transform));
            foreach (Type type in components)
                if (type != typeof(RectTransform)) AddComponent(type);
            UnityHost.scene.Add(this);
        }

        public Transform transform { get; private set; }
        public GameObject gameObject => this;
        public bool activeSelf => active;
        public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
        /// <summary>
        /// Only sets the flag in this stub, whereas Unity also runs OnEnable or OnDisable on the
        /// object's scripts when its active state changes.
        /// </summary>
        public void SetActive(bool value) => active = value;

        public T GetComponent<T>()
        {
            foreach (Component c in components)
                if (c is T found) return found;
            return default(T);
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public Component AddComponent(Type type) => Add((Component)Activator.CreateInstance(type));

        internal Component Add(Component component)
        {
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        // Calls the named method, private ones too, on every MonoBehaviour of this object, disabled ones included.
        public void SendMessage(string methodName, object value = null)
        {
            if (!Receive(methodName, value)) Debug.LogError("SendMessage " + methodName + " has no receiver!");
        }

        public void SendMessageUpwards(string methodName, object value = null)
        {
            bool received = false;
            for (Transform t = transform; t != null; t = t.parent)
                received |= t.gameObject.Receive(methodName, value);
            if (!received) Debug.LogError("SendMessage " + methodName + " has no receiver!");
        }

        bool Receive(string methodName, object value)
        {
            bool received = false;
            foreach (Component c in components.ToArray())
                if (c is MonoBehaviour behaviour) received |= UnityHost.Invoke(behaviour, methodName, value);
            return received;
        }

        /// <summary>
        /// An unmatched tag gives null here, whereas Unity throws when the tag is not defined in
        /// the project's tag list.
        /// </summary>
        public static GameObject FindWithTag(string tag) => UnityHost.scene.Find(go => go.tag == tag && go.activeInHierarchy);

        public static GameObject[] FindGameObjectsWithTag(string tag) => UnityHost.scene.FindAll(go => go.tag == tag && go.activeInHierarchy).ToArray();
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        /// <summary>
        /// Read-only in this stub, whereas Unity's Component.tag can also be set.
        /// </summary>
        public string tag => gameObject.tag;
        public override string name { get => gameObject.name; set => gameObject.name = value; }

        public T GetComponent<T>() => gameObject.GetComponent<T>();

        public T GetComponentInParent<T>()
        {
            for (Transform t = transform; t != null; t = t.parent)
            {
                T found = t.gameObject.GetComponent<T>();
                if (found != null) return found;
            }
            return default(T);
        }

        internal virtual Component Clone() => (Component)MemberwiseClone();
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;

        // The engine's own per-frame work for this component (e.g. a NavMeshAgent moving), after the scripts' Update.
        internal virtual void Tick() { }
    }

    public class MonoBehaviour : Behaviour
    {
        public void StartCoroutine(string methodName) => UnityHost.Invoke(this, methodName, null);

        public void StartCoroutine(IEnumerator routine) => UnityHost.StartCoroutine(this, routine);

        public static void print(object message) => Debug.Log(message);
    }
}
