// Stands in for the Unity engine: objects, their components and the messages sent to scripts.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        public static implicit operator bool(Object o)
        {
            // Only null gives false here; Unity also gives false for a destroyed object.
            return o is not null;
        }

        public override string ToString()
        {
            return name;
        }
    }

    public class Material : Object { }
    public class Texture : Object { }
    public class Texture2D : Texture { }
    public class AudioClip : Object { }

    public class GameObject : Object
    {
        // the loaded level's objects
        internal static List<GameObject> scene = new List<GameObject>();
        List<Component> components = new List<Component>();
        /// <summary>
        /// A plain field, so any tag can be set or searched; Unity throws for a tag not defined in
        /// the project.
        /// </summary>
        public string tag;
        public Transform transform;

        public GameObject(string name, params Type[] components)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            scene.Add(this);
            foreach (var type in components)
                AddComponent(type);
        }

        public static GameObject FindGameObjectWithTag(string tag)
        {
            return scene.FirstOrDefault(o => o.tag == tag);
        }

        public Component AddComponent(Type type)
        {
            var component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            Call(component, "Awake", null);
            return component;
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public T GetComponent<T>()
        {
            return GetComponents<T>().FirstOrDefault();
        }

        public T[] GetComponents<T>()
        {
            return components.OfType<T>().ToArray();
        }

        public void SendMessage(string methodName, object value = null)
        {
            // Disabled scripts are skipped and a message nobody receives is dropped silently;
            // Unity sends SendMessage to disabled scripts too and logs an error when there is no
            // receiver.
            foreach (var script in GetComponents<Behaviour>())
                if (script.enabled)
                    Call(script, methodName, value);
        }

        static void Call(Component component, string methodName, object value)
        {
            var method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method != null)
                method.Invoke(component, method.GetParameters().Length == 0 ? null : new[] { value });
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform { get { return gameObject.transform; } }

        public Renderer renderer { get { return GetComponent<Renderer>(); } }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour { }

    public class Renderer : Component
    {
        public Material material;
    }

    public class Transform : Component
    {
        public Vector3 position;
        /// <summary>
        /// Angles add up without wrapping, so -199 stays -199; Unity's eulerAngles reports 0 to
        /// 360.
        /// </summary>
        public Vector3 eulerAngles;

        public Quaternion rotation { get { return Quaternion.Euler(eulerAngles.x, eulerAngles.y, eulerAngles.z); } }

        public void Translate(Vector3 translation)
        {
            position += translation;
        }

        public void Translate(float x, float y, float z)
        {
            Translate(new Vector3(x, y, z));
        }

        public void Rotate(float xAngle, float yAngle, float zAngle)
        {
            eulerAngles += new Vector3(xAngle, yAngle, zAngle);
        }

        // Unity 4: the angle is in radians
        public void RotateAroundLocal(Vector3 axis, float angle)
        {
            eulerAngles += axis * (angle * 180f / (float)Math.PI);
        }
    }

    public class CharacterController : Component
    {
        // set by the host's physics
        public bool isGrounded;

        public void Move(Vector3 motion)
        {
            // Moves with no collision and never sets isGrounded, unlike Unity's
            // CharacterController.
            transform.position += motion;
        }
    }

    public class Collision
    {
        public GameObject gameObject;
    }
}
