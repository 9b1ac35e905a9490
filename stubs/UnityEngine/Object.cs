// Stand-in for the Unity engine: Object, GameObject, the component classes and the attributes.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        string m_name = "";
        internal bool destroyed;

        public virtual string name { get { return m_name; } set { m_name = value; } }

        // A destroyed object compares equal to null and converts to false, as in Unity.
        public static bool operator ==(Object a, Object b)
        {
            bool aNull = ReferenceEquals(a, null) || a.destroyed, bNull = ReferenceEquals(b, null) || b.destroyed;
            return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public static implicit operator bool(Object o) { return o != null; }
        public override bool Equals(object o) { return base.Equals(o); }
        public override int GetHashCode() { return base.GetHashCode(); }
        public override string ToString() { return name + " (" + GetType().FullName + ")"; }

        // Takes effect at the end of the frame, or at once when asked outside a frame.
        public static void Destroy(Object obj) { PlayerLoop.Destroy(obj); }

        public static T FindObjectOfType<T>() where T : Object
        {
            foreach (GameObject go in PlayerLoop.objects.ToArray())
                if (go.activeInHierarchy && go.GetComponent<T>() is T found) return found;
            return null;
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        bool m_active = true;
        /// <summary>
        /// Any string is accepted here; Unity throws when the tag is not defined in its tag list.
        /// </summary>
        public string tag = "Untagged";
        public Transform transform { get; }
        public GameObject gameObject { get { return this; } }

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform();
            transform.gameObject = this;
            components.Add(transform);
            PlayerLoop.objects.Add(this);
        }

        public bool activeSelf { get { return m_active; } }
        public bool activeInHierarchy { get { return m_active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

        public void SetActive(bool value)
        {
            if (m_active == value) return;
            m_active = value;
            PlayerLoop.Refresh(this);
        }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
        public Component AddComponent(Type type)
        {
            Component c = (Component)Activator.CreateInstance(type, true);
            c.gameObject = this;
            components.Add(c);
            if (c is MonoBehaviour mb) PlayerLoop.behaviours.Add(mb);
            PlayerLoop.Refresh(this);
            return c;
        }

        public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }
        public Component GetComponent(Type type) { return components.FirstOrDefault(c => !c.destroyed && type.IsInstanceOfType(c)); }
        public Component GetComponent(string typeName)
        {
            return components.FirstOrDefault(c => { if (c.destroyed) return false; for (Type t = c.GetType(); t != null; t = t.BaseType) if (t.Name == typeName) return true; return false; });
        }

        public T GetComponentInParent<T>()
        {
            for (Transform t = transform; t != null; t = t.parent)
                if (t.GetComponent(typeof(T)) is Component c) return (T)(object)c;
            return default(T);
        }

        // Depth first, this object included; inactive objects are skipped.
        public T[] GetComponentsInChildren<T>() { return GetComponentsInChildren(typeof(T)).Cast<T>().ToArray(); }
        public Component[] GetComponentsInChildren(Type type)
        {
            List<Component> found = new List<Component>();
            Collect(type, found);
            return found.ToArray();
        }
        void Collect(Type type, List<Component> found)
        {
            if (!activeInHierarchy) return;
            found.AddRange(components.Where(c => !c.destroyed && type.IsInstanceOfType(c)));
            foreach (Transform child in transform.children) child.gameObject.Collect(type, found);
        }

        // Calls the method on every component, private or public, with the value or with no parameter.
        public void SendMessage(string methodName, object value)
        {
            if (!activeInHierarchy) return;
            // A message that no component has is dropped silently here. Unity's SendMessage, with
            // its default RequireReceiver option, logs an error.
            foreach (Component c in components.ToArray()) PlayerLoop.Call(c, methodName, value);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
        public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
        public Component GetComponent(Type type) { return gameObject.GetComponent(type); }
        public Component GetComponent(string typeName) { return gameObject.GetComponent(typeName); }
        public T GetComponentInParent<T>() { return gameObject.GetComponentInParent<T>(); }
        public T[] GetComponentsInChildren<T>() { return gameObject.GetComponentsInChildren<T>(); }
        public Component[] GetComponentsInChildren(Type type) { return gameObject.GetComponentsInChildren(type); }
    }

    public class Behaviour : Component
    {
        bool m_enabled = true;
        public bool enabled
        {
            get { return m_enabled; }
            set { if (m_enabled == value) return; m_enabled = value; PlayerLoop.Refresh(gameObject); }
        }
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started, running;

        // Runs to the first yield at once; the frame loop resumes it. An inactive object starts none.
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            if (!gameObject.activeInHierarchy)
            {
                Debug.Log("Coroutine couldn't be started because the game object '" + name + "' is inactive!");
                return null;
            }
            Coroutine c = new Coroutine { owner = this, routine = routine };
            PlayerLoop.coroutines.Add(c);
            PlayerLoop.Advance(c);
            return c;
        }

        // Calls the method after time seconds, even on an inactive object; destroying it cancels the call.
        public void Invoke(string methodName, float time) { PlayerLoop.Schedule(this, methodName, time); }
    }

    public class YieldInstruction { }
    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal int frame;
        internal double resumeAt;
    }
    public sealed class WaitForSeconds : YieldInstruction
    {
        internal float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    [AttributeUsage(AttributeTargets.Field)] public sealed class SerializeField : Attribute { }
    public sealed class AddComponentMenu : Attribute { public AddComponentMenu(string menuName) { } }
    public sealed class RequireComponent : Attribute { public RequireComponent(Type type) { } }
}
