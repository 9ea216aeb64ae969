// Stand-in for the Unity engine: objects, components and transforms, only as far as the game's
// scripts and the host in example/ use them. Not Unity's code.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }

        public static GameObject Instantiate(GameObject original, Transform parent)
        {
            var clone = original.Clone(parent);
            clone.name = original.name + "(Clone)";
            return clone;
        }

        /// <summary>
        /// The rotation argument is ignored here, unlike Unity, which gives the clone that
        /// rotation.
        /// </summary>
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            var clone = Instantiate(original, null);
            clone.transform.position = position;
            return clone;
        }

        /// <summary>
        /// Takes effect at the end of the frame.
        /// </summary>
        public static void Destroy(Object obj)
        {
            // Only a GameObject is queued here; a component passed in stays, unlike Unity, which
            // removes that component.
            if (obj is GameObject go)
            {
                Engine.toDestroy.Add(go);
            }
        }

        public static void DestroyImmediate(Object obj)
        {
            // As with Destroy, a component passed in is ignored, while Unity removes it at once.
            if (obj is GameObject go)
            {
                go.transform.SetParent(null, false);
                go.Remove();
            }
        }

        public static T FindObjectOfType<T>()
        {
            return Engine.objects.Where(o => o.activeInHierarchy).Select(o => o.GetComponent<T>()).FirstOrDefault(c => c != null);
        }

        public override string ToString()
        {
            return name;
        }
    }

    public class GameObject : Object
    {
        internal List<Component> components = new List<Component>();
        internal bool destroyed;
        public string tag = "Untagged";
        public bool activeSelf { get; private set; } = true;
        public Transform transform { get; private set; }
        public GameObject gameObject => this;
        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public GameObject(string name)
        {
            this.name = name;
            // This stub gives every object a RectTransform, where Unity's constructor adds a plain
            // Transform.
            transform = AddComponent<RectTransform>();
            Engine.objects.Add(this);
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        public bool CompareTag(string value)
        {
            return tag == value;
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public T[] GetComponents<T>()
        {
            return components.OfType<T>().ToArray();
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public static GameObject FindWithTag(string tag)
        {
            return FindGameObjectsWithTag(tag).FirstOrDefault();
        }

        public static GameObject FindGameObjectWithTag(string tag)
        {
            return FindWithTag(tag);
        }

        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            return Engine.objects.Where(o => o.tag == tag && o.activeInHierarchy).ToArray();
        }

        /// <summary>
        /// Copies this object, its components (fields as they are) and its children into the scene.
        /// </summary>
        internal GameObject Clone(Transform parent)
        {
            var copy = new GameObject(name) { tag = tag, activeSelf = activeSelf };
            copy.components = components.Select(c => c.Copy(copy)).ToList();
            copy.transform = (Transform)copy.components[0];
            copy.transform.SetParent(parent, false);
            foreach (var child in transform.children)
            {
                child.gameObject.Clone(copy.transform);
            }
            return copy;
        }

        internal void Remove()
        {
            destroyed = true;
            Engine.objects.Remove(this);
            foreach (var child in transform.children)
            {
                child.gameObject.Remove();
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag { get => gameObject.tag; set => gameObject.tag = value; }

        public override string name { get => gameObject.name; set => gameObject.name = value; }

        public bool CompareTag(string value)
        {
            return gameObject.CompareTag(value);
        }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }

        internal virtual Component Copy(GameObject owner)
        {
            var copy = (Component)MemberwiseClone();
            copy.gameObject = owner;
            return copy;
        }
    }

    public class Transform : Component
    {
        internal List<Transform> children = new List<Transform>();
        Transform _parent;
        public Vector3 localPosition;

        public Transform parent { get => _parent; set => SetParent(value, true); }
        public int childCount => children.Count;

        public Vector3 position
        {
            // World position here is the sum of the parents' local positions, with no rotation or
            // scale, unlike Unity; TransformPoint below likewise only adds.
            get => (_parent == null ? Vector3.zero : _parent.position) + localPosition;
            set => localPosition = value - (_parent == null ? Vector3.zero : _parent.position);
        }

        public void SetParent(Transform value, bool worldPositionStays)
        {
            var world = position;
            _parent?.children.Remove(this);
            _parent = value;
            _parent?.children.Add(this);
            if (worldPositionStays)
            {
                position = world;
            }
        }

        public Transform GetChild(int index)
        {
            return children[index];
        }

        public Vector3 TransformPoint(Vector3 point)
        {
            return position + point;
        }

        internal override Component Copy(GameObject owner)
        {
            var copy = (Transform)base.Copy(owner);
            copy.children = new List<Transform>();
            copy._parent = null;
            return copy;
        }
    }

    public class RectTransform : Transform
    {
        public Vector2 sizeDelta, offsetMin, offsetMax;
    }
}
