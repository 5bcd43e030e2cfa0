// Stand-in for the Unity engine: its object model (Object, GameObject, Component, Behaviour,
// MonoBehaviour, Transform), with only the members that src/ and player/ call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class MissingReferenceException : Exception
    {
        public MissingReferenceException(string message) : base(message)
        {
        }
    }

    public class Object
    {
        string objectName;
        internal bool destroyed;

        public virtual string name
        {
            get { Check(); return objectName; }
            set { Check(); objectName = value; }
        }

        internal void Check()
        {
            if (destroyed)
            {
                throw new MissingReferenceException("The object of type " + GetType().Name + " has been destroyed but you are still trying to access it.");
            }
        }

        public static bool operator ==(Object a, Object b)
        {
            return ReferenceEquals(a, b) || (a is null || a.destroyed) && (b is null || b.destroyed);
        }

        public static bool operator !=(Object a, Object b)
        {
            return !(a == b);
        }

        /// <summary>
        /// Only a GameObject can be cloned. A component original gives a null source and throws,
        /// whereas Unity clones the component's object and returns the copied component.
        /// </summary>
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            GameObject source = original as GameObject;
            source.Check();
            GameObject clone = source.Clone();
            clone.name = source.name + "(Clone)";
            clone.transform.position = position;
            clone.transform.rotation = rotation;
            Engine.Wake(clone);
            return clone as T;
        }

        /// <summary>
        /// Anything but a GameObject is ignored here, whereas Unity's Destroy also removes
        /// components.
        /// </summary>
        public static void Destroy(Object obj, float t = 0)
        {
            if (obj is GameObject gameObject)
            {
                Engine.destroys.Add((gameObject, Engine.time + t));
            }
        }

        public static void DontDestroyOnLoad(Object target)
        {
            Engine.kept.Add((GameObject)target);
        }
    }

    public class GameObject : Object
    {
        internal List<Component> components = new List<Component>();
        bool active = true;
        string objectTag = "Untagged";
        int objectLayer;
        Transform objectTransform;

        public GameObject(string name)
        {
            this.name = name;
            objectTransform = AddComponent<Transform>();
            Engine.roots.Add(this);
        }

        public GameObject gameObject
        {
            get { Check(); return this; }
        }

        public Transform transform
        {
            get { Check(); return objectTransform; }
        }

        public string tag
        {
            get { Check(); return objectTag; }
            set { Check(); objectTag = value; }
        }

        public int layer
        {
            get { Check(); return objectLayer; }
            set { Check(); objectLayer = value; }
        }

        public bool activeSelf
        {
            get { Check(); return active; }
        }

        public bool activeInHierarchy
        {
            get { return activeSelf && (objectTransform.parent == null || objectTransform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            Check();
            active = value;
            if (value)
            {
                Engine.Wake(this);
            }
            else
            {
                Engine.StopInactive();
            }
        }

        public T GetComponent<T>()
        {
            Check();
            return components.OfType<T>().FirstOrDefault();
        }

        public T GetComponentInParent<T>()
        {
            for (Transform t = transform; t != null; t = t.parent)
            {
                T component = t.gameObject.GetComponent<T>();
                if (component != null)
                {
                    return component;
                }
            }
            return default(T);
        }

        public T[] GetComponents<T>()
        {
            Check();
            return components.OfType<T>().ToArray();
        }

        public T AddComponent<T>() where T : Component, new()
        {
            Check();
            T component = new T();
            component.owner = this;
            components.Add(component);
            return component;
        }

        public void SendMessage(string methodName)
        {
            foreach (Component component in components.ToArray())
            {
                Engine.Send(component, methodName);
            }
        }

        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            return Engine.All().Where(o => o.activeInHierarchy && o.tag == tag).ToArray();
        }

        public static GameObject Find(string name)
        {
            return Engine.All().FirstOrDefault(o => o.activeInHierarchy && o.name == name);
        }

        internal GameObject Clone()
        {
            GameObject copy = new GameObject(name);
            copy.active = active;
            copy.objectTag = objectTag;
            copy.objectLayer = objectLayer;
            copy.objectTransform.rotation = objectTransform.rotation;
            foreach (Component component in components.Where(c => !(c is Transform)))
            {
                copy.components.Add(component.Copy(copy));
            }
            foreach (Transform child in objectTransform.children)
            {
                GameObject childCopy = child.gameObject.Clone();
                childCopy.transform.parent = copy.objectTransform;
                childCopy.transform.localPosition = child.localPosition;
            }
            return copy;
        }
    }

    public class Component : Object
    {
        internal GameObject owner;

        public GameObject gameObject
        {
            get { Check(); return owner; }
        }

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public string tag
        {
            get { return gameObject.tag; }
        }

        public override string name
        {
            get { return gameObject.name; }
            set { gameObject.name = value; }
        }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }

        public T GetComponentInParent<T>()
        {
            return gameObject.GetComponentInParent<T>();
        }

        internal virtual Component Copy(GameObject newOwner)
        {
            // MemberwiseClone copies fields as they are, so a copied script that refers to an
            // object inside the original still points at the original. Unity's Instantiate
            // redirects such references to the matching clones.
            Component copy = (Component)MemberwiseClone();
            copy.owner = newOwner;
            return copy;
        }
    }

    public class Behaviour : Component
    {
        bool isEnabled = true;
        internal bool awoken;
        internal bool started;

        public bool enabled
        {
            get { Check(); return isEnabled; }
            set { Check(); isEnabled = value; }
        }

        internal override Component Copy(GameObject newOwner)
        {
            Behaviour copy = (Behaviour)base.Copy(newOwner);
            copy.awoken = false;
            copy.started = false;
            return copy;
        }
    }

    public class MonoBehaviour : Behaviour
    {
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            Check();
            Coroutine coroutine = new Coroutine { owner = this, routine = routine };
            Engine.coroutines.Add(coroutine);
            Engine.Step(coroutine);
            return coroutine;
        }
    }

    public sealed class Coroutine
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal double resumeAt;
        internal int frame;
        internal bool stopped;
    }

    public class Transform : Component
    {
        internal List<Transform> children = new List<Transform>();
        internal Vector3 localPosition;
        Transform parentTransform;

        public Quaternion rotation;

        public Vector3 position
        {
            // World position is the parent's position plus the local offset. Unity also applies
            // the parent's rotation and scale, which this stub ignores.
            get { Check(); return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
            set { Check(); localPosition = parentTransform == null ? value : value - parentTransform.position; }
        }

        public Transform parent
        {
            get { Check(); return parentTransform; }
            set
            {
                Vector3 world = position;
                if (parentTransform == null)
                {
                    Engine.roots.Remove(gameObject);
                }
                else
                {
                    parentTransform.children.Remove(this);
                }
                parentTransform = value;
                if (value == null)
                {
                    Engine.roots.Add(gameObject);
                }
                else
                {
                    value.children.Add(this);
                }
                position = world;
            }
        }

        public int childCount
        {
            get { return children.Count; }
        }

        public Transform GetChild(int index)
        {
            return children[index];
        }
    }
}
