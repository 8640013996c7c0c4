// A plain stand-in for the Unity engine, not the engine: objects, their components and transforms.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        /// <summary>
        /// Copies the object with its components to the given place; the copy runs like any other.
        /// </summary>
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            GameObject copy = new GameObject(original.name + "(Clone)");
            copy.tag = original.tag;
            copy.activeSelf = original.activeSelf;
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            foreach (Component c in original.components)
            {
                if (!(c is Transform))
                {
                    // MemberwiseClone is shallow, so fields pointing at the original or its
                    // components still point there, and no children are copied. Unity copies the
                    // hierarchy and points such references at the copy.
                    copy.Add((Component)c.MemberwiseClone());
                }
            }
            return copy;
        }

        /// <summary>
        /// The object gets no more messages and is taken out at the end of the frame.
        /// </summary>
        public static void Destroy(GameObject obj)
        {
            // Unlike Unity, a destroyed object here never compares equal to null, and only
            // GameObjects can be destroyed.
            obj.destroyed = true;
        }

        public static void DestroyObject(GameObject obj)
        {
            Destroy(obj);
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public readonly Transform transform;
        public bool activeSelf { get; internal set; } = true;

        internal readonly List<Component> components = new List<Component>();
        internal bool destroyed;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public GameObject gameObject
        {
            get { return this; }
        }

        internal bool live
        {
            get { return activeSelf && !destroyed; }
        }

        public T AddComponent<T>() where T : Component, new()
        {
            return (T)Add(new T());
        }

        public Component AddComponent(Type componentType)
        {
            return Add((Component)Activator.CreateInstance(componentType));
        }

        internal Component Add(Component c)
        {
            c.gameObject = this;
            components.Add(c);
            MonoBehaviour b = c as MonoBehaviour;
            if (b != null)
            {
                b.awoken = b.started = false;
                if (activeSelf && !Engine.loading)
                {
                    Engine.Enable(b);
                }
            }
            return c;
        }

        public T GetComponent<T>() where T : class
        {
            foreach (Component c in components)
            {
                if (c is T)
                {
                    return c as T;
                }
            }
            return null;
        }

        public bool CompareTag(string tag)
        {
            return this.tag == tag;
        }

        public void SetActive(bool value)
        {
            if (activeSelf == value)
            {
                return;
            }
            // Deactivating sends no OnDisable here, unlike Unity, and a parent's active state is
            // never consulted.
            activeSelf = value;
            if (value && !Engine.loading)
            {
                Wake();
            }
        }

        /// <summary>
        /// Awake where it is due, then OnEnable, for each behaviour here.
        /// </summary>
        internal void Wake()
        {
            foreach (Component c in components.ToArray())
            {
                if (c is MonoBehaviour)
                {
                    Engine.Enable((MonoBehaviour)c);
                }
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public T GetComponent<T>() where T : class
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;
    }

    /// <summary>
    /// Position and rotation, kept relative to the parent where there is one. Scale is not kept.
    /// </summary>
    public class Transform : Component
    {
        /// <summary>
        /// Setting this field keeps the local pose, so the world pose shifts. Unity's parent setter
        /// keeps the world pose instead.
        /// </summary>
        public Transform parent;
        public Vector3 localPosition;
        public Quaternion localRotation = Quaternion.identity;

        public Vector3 position
        {
            get { return parent == null ? localPosition : parent.position + parent.rotation * localPosition; }
            set { localPosition = parent == null ? value : parent.rotation.Inverse() * (value - parent.position); }
        }

        public Quaternion rotation
        {
            get { return parent == null ? localRotation : parent.rotation * localRotation; }
            set { localRotation = parent == null ? value : parent.rotation.Inverse() * value; }
        }

        public Vector3 localEulerAngles
        {
            get { return localRotation.eulerAngles; }
            set { localRotation = Quaternion.Euler(value.x, value.y, value.z); }
        }

        public Vector3 forward
        {
            get { return rotation * new Vector3(0, 0, 1); }
        }

        public void Rotate(float xAngle, float yAngle, float zAngle)
        {
            localRotation = localRotation * Quaternion.Euler(xAngle, yAngle, zAngle);
        }

        /// <summary>
        /// Points forward at worldPosition with no roll; every caller passes Vector3.up as worldUp.
        /// </summary>
        public void LookAt(Vector3 worldPosition, Vector3 worldUp)
        {
            // worldUp is never read here; Unity rolls the result toward it.
            Vector3 d = worldPosition - position;
            float yaw = (float)Math.Atan2(d.x, d.z) * Mathf.Rad2Deg;
            float pitch = -(float)Math.Atan2(d.y, Math.Sqrt(d.x * d.x + d.z * d.z)) * Mathf.Rad2Deg;
            rotation = Quaternion.Euler(pitch, yaw, 0);
        }
    }
}
