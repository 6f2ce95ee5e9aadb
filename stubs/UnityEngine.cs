// A plain stand-in of the Unity engine: only the members that src/ and example/ call, and a simple
// frame loop (GameObject.Frame). It renders nothing and finds contacts by distance only.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.Events;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation, Transform parent)
        {
            // Only this object's own components are copied, and each copy is shallow. Children are
            // not cloned, unlike Unity, which clones the whole hierarchy.
            GameObject go = new GameObject(original.name + "(Clone)");
            foreach (Component component in original.components.Skip(1))
            {
                Component copy = (Component)component.MemberwiseClone();
                copy.gameObject = go;
                go.components.Add(copy);
            }
            go.transform.position = position;
            go.transform.rotation = rotation;
            go.transform.SetParent(parent);
            return go;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class MonoBehaviour : Component
    {
        internal bool started;
    }

    public class Camera : Component { }

    public class Collider2D : Component
    {
        public float radius = 0.5f;
    }

    public class GameObject : Object
    {
        internal static List<GameObject> scene = new();
        static HashSet<(Collider2D, Collider2D)> touching = new();
        internal List<Component> components = new();
        public string tag = "Untagged";
        public bool activeSelf = true;
        public Transform transform;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            scene.Add(this);
        }

        public void SetActive(bool value) => activeSelf = value;

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public Component AddComponent(System.Type type)
        {
            Component component = (Component)System.Activator.CreateInstance(type);
            component.gameObject = this;
            // As Unity's serializer does, every UnityEvent field starts as an empty event.
            foreach (FieldInfo field in type.GetFields().Where(f => f.FieldType == typeof(UnityEvent)))
            {
                field.SetValue(component, new UnityEvent());
            }
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public static GameObject Find(string name) => scene.FirstOrDefault(g => g.activeSelf && g.name == name);

        public static GameObject FindGameObjectWithTag(string tag) => scene.FirstOrDefault(g => g.activeSelf && g.tag == tag);

        static List<T> Active<T>() => scene.Where(g => g.activeSelf).SelectMany(g => g.components.OfType<T>()).ToList();

        // One frame: Start once, FixedUpdate, trigger contacts that begin, Update; then pressed keys clear.
        public static void Frame()
        {
            List<MonoBehaviour> behaviours = Active<MonoBehaviour>();
            foreach (MonoBehaviour behaviour in behaviours.FindAll(b => !b.started))
            {
                behaviour.started = true;
                Send(behaviour, "Start");
            }
            behaviours.ForEach(b => Send(b, "FixedUpdate"));
            HashSet<(Collider2D, Collider2D)> now = new();
            foreach (Collider2D a in Active<Collider2D>())
            {
                foreach (Collider2D b in Active<Collider2D>())
                {
                    Vector3 d = a.transform.position - b.transform.position;
                    if (a != b && d.x * d.x + d.y * d.y < (a.radius + b.radius) * (a.radius + b.radius) && now.Add((a, b)) && !touching.Contains((a, b)))
                    {
                        a.gameObject.components.OfType<MonoBehaviour>().ToList().ForEach(m => Send(m, "OnTriggerEnter2D", b));
                    }
                }
            }
            touching = now;
            behaviours.ForEach(b => Send(b, "Update"));
            Input.keys.Clear();
        }

        // Messages are found by name, private ones too; an object made inactive meanwhile gets none.
        static void Send(MonoBehaviour behaviour, string message, params object[] args)
        {
            if (behaviour.gameObject.activeSelf)
            {
                behaviour.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(behaviour, args);
            }
        }
    }

    public class Transform : Component
    {
        List<Transform> children = new();
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;
        public Vector3 up => rotation * Vector3.up;
        public int childCount => children.Count;

        public void Translate(Vector3 translation) => position += rotation * translation;

        /// <summary>
        /// The old parent keeps this child, and a null parent does nothing. In Unity, SetParent
        /// moves the child, and null makes it a root.
        /// </summary>
        public void SetParent(Transform parent) => parent?.children.Add(this);

        public Transform GetChild(int index) => children[index];
    }

    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y) => (this.x, this.y) = (x, y);

        public static Vector2 operator *(Vector2 a, float d) => new Vector2(a.x * d, a.y * d);
        public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
        public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
    }

    public struct Vector3
    {
        public float x, y, z;
        public static Vector3 up => new Vector3(0, 1, 0);

        public Vector3(float x, float y, float z = 0) => (this.x, this.y, this.z) = (x, y, z);

        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => a + b * -1;
    }

    public struct Quaternion
    {
        public float x, y, z, w;
        public static Quaternion identity => new Quaternion(0, 0, 0, 1);

        public Quaternion(float x, float y, float z, float w) => (this.x, this.y, this.z, this.w) = (x, y, z, w);

        // v + 2w(q × v) + 2q × (q × v), with q the vector part, taken as given and not normalized.
        public static Vector3 operator *(Quaternion q, Vector3 v)
        {
            Vector3 u = new Vector3(q.x, q.y, q.z);
            Vector3 t = Cross(u, v) * 2;
            return v + t * q.w + Cross(u, t);
        }

        static Vector3 Cross(Vector3 a, Vector3 b) => new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
    }

    public static class Time
    {
        public static float fixedDeltaTime = 0.02f;
        /// <summary>
        /// This is a fixed value, where Unity measures each frame.
        /// </summary>
        public static float deltaTime = 0.02f;
    }

    public enum KeyCode { J }

    // The example holds axes and presses keys; a pressed key lasts one frame.
    public static class Input
    {
        public static Dictionary<string, float> axes = new();
        public static HashSet<KeyCode> keys = new();

        public static float GetAxisRaw(string axisName) => axes.GetValueOrDefault(axisName);

        public static bool GetKeyDown(KeyCode key) => keys.Contains(key);
    }

    // A prefab is Resources/<path>.prefab beside the program, one component type name a line; it
    // loads as an asset, not a scene object.
    public static class Resources
    {
        /// <summary>
        /// A missing file throws here, where Unity's Resources.Load returns null.
        /// </summary>
        public static T Load<T>(string path) where T : Object
        {
            GameObject prefab = new GameObject(System.IO.Path.GetFileName(path));
            GameObject.scene.Remove(prefab);
            foreach (string line in System.IO.File.ReadAllLines(System.AppContext.BaseDirectory + "Resources/" + path + ".prefab"))
            {
                prefab.AddComponent(System.Type.GetType(line));
            }
            return prefab as T;
        }
    }

    public static class Debug
    {
        /// <summary>
        /// Writes to standard output, which the tests capture, where Unity writes to its Console
        /// window.
        /// </summary>
        public static void Log(object message) => System.Console.WriteLine(message);
    }

    [System.AttributeUsage(System.AttributeTargets.Field, AllowMultiple = true)]
    public class HeaderAttribute : System.Attribute
    {
        public HeaderAttribute(string header) { }
    }

    public class HideInInspectorAttribute : System.Attribute { }

    public class SerializeFieldAttribute : System.Attribute { }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text = "";
    }

    public class Button : Component
    {
        public Events.UnityEvent onClick;
    }
}

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public class UnityEvent
    {
        UnityAction calls;

        public void AddListener(UnityAction call) => calls += call;

        public void RemoveAllListeners() => calls = null;

        public void Invoke() => calls?.Invoke();
    }
}

namespace UnityEngine.EventSystems
{
    public interface IPointerClickHandler
    {
        void OnPointerClick(PointerEventData eventData);
    }

    public class PointerEventData
    {
        public enum InputButton { Left, Right, Middle }

        public InputButton button;
    }
}
