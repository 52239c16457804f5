// Stand-in for Unity's GameObject: components, hierarchy activation, Find and SendMessage.
// Not Unity's code.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool kept;
        bool activeSelfValue = true;

        public GameObject(string name)
        {
            objectName = name;
            Attach(new Transform());
            Player.objects.Add(this);
        }

        GameObject(bool unregistered) { }

        public Transform transform { get { return (Transform)components[0]; } }
        public bool activeSelf { get { return activeSelfValue; } }
        public bool activeInHierarchy
        {
            get { return activeSelfValue && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public Renderer renderer { get { return GetComponent<Renderer>(); } }
        public AudioSource audio { get { return GetComponent<AudioSource>(); } }
        public ParticleSystem particleSystem { get { return GetComponent<ParticleSystem>(); } }

        public static GameObject Find(string name)
        {
            foreach (GameObject go in Player.objects)
                if (go.objectName == name && go.activeInHierarchy) return go;
            return null;
        }

        public void SetActive(bool value)
        {
            activeSelfValue = value;
            Wake();
        }

        public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }

        public Component GetComponent(string type)
        {
            foreach (Component c in components)
                if (c.GetType().Name == type && Alive(c)) return c;
            return null;
        }

        internal Component GetComponent(Type type)
        {
            foreach (Component c in components)
                if (type.IsInstanceOfType(c) && Alive(c)) return c;
            return null;
        }

        public T GetComponentInChildren<T>() where T : Component
        {
            T[] all = GetComponentsInChildren<T>();
            return all.Length > 0 ? all[0] : null;
        }

        public T[] GetComponentsInChildren<T>() where T : Component
        {
            List<T> found = new List<T>();
            Collect(found);
            return found.ToArray();
        }

        void Collect<T>(List<T> found) where T : Component
        {
            if (!activeInHierarchy) return;
            foreach (Component c in components)
                if (c is T t && Alive(c)) found.Add(t);
            foreach (Transform child in transform.children) child.gameObject.Collect(found);
        }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

        internal Component AddComponent(Type type)
        {
            foreach (RequireComponent need in type.GetCustomAttributes<RequireComponent>(true))
                if (GetComponent(need.type) == null) AddComponent(need.type);
            Component c = (Component)Activator.CreateInstance(type, true);
            foreach (FieldInfo f in type.GetFields(BindingFlags.Public | BindingFlags.Instance))
                if (f.FieldType.IsArray && f.GetValue(c) == null)
                    f.SetValue(c, Array.CreateInstance(f.FieldType.GetElementType(), 0));
            Attach(c);
            if (activeInHierarchy) Player.Awake(c);
            return c;
        }

        void Attach(Component c)
        {
            c.owner = this;
            components.Add(c);
        }

        /// <summary>
        /// A method that no script on the object has is skipped silently, where Unity's SendMessage
        /// by default logs an error for a missing receiver.
        /// </summary>
        public void SendMessage(string methodName) { Send(methodName); }

        internal void Send(string methodName, params object[] args)
        {
            if (!activeInHierarchy) return;
            foreach (Component c in components.ToArray())
                if (c is MonoBehaviour b && Alive(b)) Player.Call(b, methodName, args);
        }

        // Unity's Awake rule: every behaviour of an object that is now active gets Awake once.
        internal void Wake()
        {
            if (!activeInHierarchy) return;
            foreach (Component c in components.ToArray()) Player.Awake(c);
            foreach (Transform child in transform.children.ToArray()) child.gameObject.Wake();
        }

        internal GameObject Copy(Transform parent)
        {
            GameObject copy = new GameObject(true);
            copy.objectName = objectName;
            copy.activeSelfValue = activeSelfValue;
            Player.objects.Add(copy);
            foreach (Component c in components)
                copy.Attach(c.Clone());
            copy.transform.parentValue = parent;
            if (parent != null) parent.children.Add(copy.transform);
            foreach (Transform child in transform.children) child.gameObject.Copy(copy.transform);
            return copy;
        }
    }
}
