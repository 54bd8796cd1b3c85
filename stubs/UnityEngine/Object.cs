// Stand-in for the Unity engine's object model (Object, GameObject, Component, Behaviour,
// MonoBehaviour, Transform): objects live in one scene that Engine steps frame by frame.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }
        internal bool destroyed;

        public static implicit operator bool(Object o)
        {
            return o != null && !o.destroyed;
        }

        internal Object Clone()
        {
            return (Object)MemberwiseClone();
        }

        public static Object Instantiate(Object original)
        {
            // Only GameObjects can be copied in this stub, whereas Unity also accepts a component
            // and clones it together with its GameObject.
            GameObject o = (GameObject)original;
            return Instantiate(o, o.transform.position, o.transform.rotation);
        }

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            return Instantiate<Object>(original, position, rotation);
        }

        /// <summary>
        /// Copies the object with its children and components into the scene, active, then wakes it.
        /// </summary>
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            GameObject copy = ((GameObject)(Object)original).Copy(null);
            copy.name = original.name + "(Clone)";
            // The copy is always made active in this stub, whereas Unity keeps the original's
            // active state.
            copy.activeSelf = true;
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            copy.Wake();
            return (T)(Object)copy;
        }

        public static void Destroy(Object obj)
        {
            if (obj != null)
            {
                Engine.toDestroy.Add(obj);
            }
        }

        public static void DestroyImmediate(Object obj)
        {
            GameObject go = obj as GameObject;
            if (go != null)
            {
                foreach (Transform child in go.transform.children.ToArray())
                {
                    DestroyImmediate(child.gameObject);
                }
                foreach (Component c in go.components)
                {
                    c.destroyed = true;
                }
                go.transform.parent = null;
                Engine.scene.Remove(go);
            }
            else if (obj is Component)
            {
                ((Component)obj).gameObject.components.Remove((Component)obj);
            }
            obj.destroyed = true;
        }
    }

    public class GameObject : Object
    {
        /// <summary>
        /// Any string can be set as a tag in this stub, whereas Unity throws for a tag that is not
        /// defined in the project.
        /// </summary>
        public string tag = "Untagged";
        public bool activeSelf = true;
        public readonly Transform transform;
        internal List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            Engine.scene.Add(this);
        }

        public bool activeInHierarchy
        {
            get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        internal bool InScene
        {
            get { return Engine.scene.Contains(this); }
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
            Wake();
        }

        /// <summary>
        /// Calls Awake once on each component of this object and its children that is active in the scene.
        /// </summary>
        internal void Wake()
        {
            if (!activeInHierarchy || !InScene)
            {
                return;
            }
            foreach (Component c in components.ToArray())
            {
                c.Wake();
            }
            foreach (Transform child in transform.children.ToArray())
            {
                child.gameObject.Wake();
            }
        }

        internal GameObject Copy(Transform parent)
        {
            GameObject copy = new GameObject(name) { tag = tag, activeSelf = activeSelf };
            copy.transform.position = transform.position;
            copy.transform.rotation = transform.rotation;
            copy.transform.localScale = transform.localScale;
            copy.transform.parent = parent;
            foreach (Component c in components)
            {
                // This is a shallow copy, so fields that point at the original's objects keep
                // pointing there, whereas Unity remaps references inside the copied hierarchy to
                // the copies.
                Component cc = (Component)c.Clone();
                cc.gameObject = copy;
                cc.awake = cc.started = false;
                copy.components.Add(cc);
            }
            foreach (Transform child in transform.children)
            {
                child.gameObject.Copy(copy.transform);
            }
            return copy;
        }

        public T GetComponent<T>() where T : Component
        {
            return (T)GetComponent(typeof(T));
        }

        public Component GetComponent(Type type)
        {
            return components.FirstOrDefault(type.IsInstanceOfType);
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        /// <summary>
        /// Null public GUIStyle fields get a new style, as the serializer gives them; Awake runs at
        /// once on an active object, else when it is activated.
        /// </summary>
        public Component AddComponent(Type type)
        {
            Component c = (Component)Activator.CreateInstance(type);
            c.gameObject = this;
            foreach (FieldInfo f in type.GetFields())
            {
                if (f.FieldType == typeof(GUIStyle) && f.GetValue(c) == null)
                {
                    f.SetValue(c, new GUIStyle());
                }
            }
            components.Add(c);
            if (activeInHierarchy && InScene)
            {
                c.Wake();
            }
            return c;
        }

        public static GameObject Find(string name)
        {
            return Engine.scene.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
        }

        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            return Engine.scene.Where(o => o.tag == tag && o.activeInHierarchy).ToArray();
        }

        /// <summary>
        /// Calls the named method, public or private, on every component that has one.
        /// </summary>
        public void SendMessage(string methodName, object value = null)
        {
            // When no component has the method, nothing happens in this stub, whereas Unity by
            // default logs an error for a message with no receiver.
            foreach (Component c in components.ToArray())
            {
                c.Call(methodName, value);
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;
        internal bool awake, started;

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public override string name
        {
            get { return gameObject.name; }
            set { gameObject.name = value; }
        }

        public T GetComponent<T>() where T : Component
        {
            return gameObject.GetComponent<T>();
        }

        public Component GetComponent(Type type)
        {
            return gameObject.GetComponent(type);
        }

        internal void Wake()
        {
            if (!awake)
            {
                awake = true;
                // Only Awake is called in this stub, whereas Unity also calls OnEnable on enabled
                // behaviours.
                Call("Awake", null);
            }
        }

        internal void Call(string methodName, object value)
        {
            MethodInfo m = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (m != null)
            {
                m.Invoke(this, BindingFlags.DoNotWrapExceptions, null, m.GetParameters().Length == 0 ? null : new[] { value }, null);
            }
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        public static void print(object message)
        {
            Debug.Log(message);
        }
    }

    /// <summary>
    /// Positions are plain world positions; the parent matters for Destroy and activity only.
    /// </summary>
    public class Transform : Component
    {
        public Vector3 position;
        public Vector3 localScale = Vector3.one;
        public Quaternion rotation = Quaternion.identity;
        internal List<Transform> children = new List<Transform>();
        private Transform mParent;

        public Transform parent
        {
            get { return mParent; }
            set
            {
                if (mParent != null)
                {
                    mParent.children.Remove(this);
                }
                mParent = value;
                if (value != null)
                {
                    value.children.Add(this);
                }
            }
        }

        public void Translate(Vector3 translation)
        {
            // The object moves along world axes in this stub, whereas Unity's Translate moves
            // along the object's own axes by default.
            position += translation;
        }

        public void Rotate(Vector3 eulers)
        {
            // Euler angles are added in this stub, whereas Unity composes the rotation in local
            // space, which gives a different result once more than one axis turns.
            rotation = Quaternion.Euler(rotation.eulerAngles + eulers);
        }
    }
}
