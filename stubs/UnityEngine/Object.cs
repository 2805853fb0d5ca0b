// Stand-in for the Unity engine, which can't be had here: the scene objects and components that the
// scripts call, doing plainly what the engine does for them. Not the engine itself.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name { get; set; }

        /// <summary>
        /// Puts a copy of a prefab into the scene as "name(Clone)", with its children and the field
        /// values of its components; references inside the prefab point at the copy's own.
        /// </summary>
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            var copies = new Dictionary<Object, Object>();
            var copy = Copy((GameObject)original, copies);
            foreach (var component in copies.Values.OfType<Component>())
                for (var type = component.GetType(); type != null; type = type.BaseType)
                    foreach (var field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        if (field.GetValue(component) is Object value && copies.TryGetValue(value, out var own))
                            field.SetValue(component, own);
            copy.name = original.name + "(Clone)";
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            Engine.roots.Add(copy);
            var active = Engine.Objects().ToList();
            foreach (var behaviour in copies.Values.OfType<MonoBehaviour>())
                if (active.Contains(behaviour.gameObject))
                    Engine.Send(behaviour, "Awake");
            return copy;
        }

        static GameObject Copy(GameObject original, Dictionary<Object, Object> copies)
        {
            var copy = (GameObject)original.MemberwiseClone();
            copies[original] = copy;
            copy.components = new List<Component>();
            foreach (var component in original.components)
            {
                var own = (Component)component.MemberwiseClone();
                if (own is MonoBehaviour behaviour)
                    behaviour.started = false;
                copies[component] = own;
                copy.components.Add(own);
            }
            copy.transform.children = new List<Transform>();
            foreach (var child in original.transform.children)
                Copy(child.gameObject, copies).transform.SetParent(copy.transform);
            return copy;
        }

        /// <summary>Removes the object from the scene at the end of the frame.</summary>
        public static void Destroy(Object obj)
        {
            Engine.destroyed.Add((GameObject)obj);
        }

        public static T[] FindObjectsOfType<T>() where T : Component
        {
            return Engine.Objects().SelectMany(o => o.components.OfType<T>()).ToArray();
        }
    }

    public class GameObject : Object
    {
        internal List<Component> components = new List<Component>();

        public bool activeSelf { get; private set; } = true;

        public Transform transform
        {
            get { return (Transform)components[0]; }
        }

        /// <summary>A new object goes into the loaded scene, as in the engine.</summary>
        public GameObject(string name)
        {
            this.name = name;
            components.Add(new Transform { gameObject = this });
            Engine.roots.Add(this);
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        public T GetComponent<T>() where T : Component
        {
            return components.OfType<T>().FirstOrDefault();
        }

        /// <summary>Awake runs at once when the object is active in the scene.</summary>
        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            if (component is MonoBehaviour behaviour && Engine.Objects().Contains(this))
                Engine.Send(behaviour, "Awake");
            return component;
        }

        /// <summary>Finds an active object of the scene by name, or null.</summary>
        public static GameObject Find(string name)
        {
            return Engine.Objects().FirstOrDefault(o => o.name == name);
        }

        /// <summary>Calls the named method on every behaviour of this object that has it.</summary>
        public void SendMessage(string methodName, object value = null)
        {
            foreach (var behaviour in components.OfType<MonoBehaviour>().ToArray())
                Engine.Send(behaviour, methodName, value);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public T GetComponent<T>() where T : Component
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class MonoBehaviour : Component
    {
        internal bool started;

        /// <summary>Calls the named method of this behaviour after the given seconds of game time.</summary>
        public void Invoke(string methodName, float time)
        {
            Engine.invokes.Add((this, methodName, Time.time + time));
        }
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;
        internal Transform parent;
        internal List<Transform> children = new List<Transform>();

        public void SetParent(Transform parent)
        {
            Engine.roots.Remove(gameObject);
            this.parent = parent;
            parent.children.Add(this);
        }

        public void LookAt(Transform target)
        {
            rotation = Quaternion.LookRotation(target.position - position, Vector3.up);
        }

        /// <summary>A direct child by name, or null.</summary>
        public Transform FindChild(string name)
        {
            return children.FirstOrDefault(c => c.gameObject.name == name);
        }
    }

    public class Collision
    {
    }
}
