// Stand-in for the Unity engine: the objects of a scene and the components that src/ uses.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public string name { get; set; }

        /// <summary>Puts a copy of the original, with its tag and components, into the scene at position.</summary>
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            // The rotation argument is ignored here, unlike Unity, which gives the copy that
            // rotation.
            var copy = new GameObject(original.name + "(Clone)") { tag = original.tag };
            copy.transform.position = position;
            foreach (var component in original.components)
            {
                var clone = (Component)component.MemberwiseClone();
                clone.gameObject = copy;
                copy.components.Add(clone);
            }
            return copy;
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            Engine.scene.Add(this);
        }

        public string tag { get; set; } = "Untagged";
        public Transform transform { get; } = new Transform();

        public T AddComponent<T>() where T : Component, new()
        {
            // No Awake is sent here, unlike Unity, which calls Awake on a component added to an
            // active object.
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        /// <summary>
        /// A tag that is not defined gives null in this stub, unlike Unity, which throws.
        /// </summary>
        public static GameObject FindGameObjectWithTag(string tag) => Engine.scene.Find(g => g.tag == tag);

        public static GameObject[] FindGameObjectsWithTag(string tag) => Engine.scene.FindAll(g => g.tag == tag).ToArray();
    }

    public class Transform
    {
        public Vector3 position { get; set; }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;

        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class MonoBehaviour : Component
    {
        internal bool started;

        /// <summary>Runs the routine up to its first yield now; the engine resumes it every frame after.</summary>
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            // The yielded value is never read, so the routine resumes on the next frame whatever
            // it yields, unlike Unity, which honours waits such as WaitForSeconds.
            if (routine.MoveNext())
                Engine.waiting.Add(routine);
            return new Coroutine();
        }
    }

    public class Coroutine { }

    /// <summary>An orthographic camera looking at its position, with orthographicSize world units above and below the centre.</summary>
    public class Camera : Component
    {
        public float orthographicSize = 5f;
        public int pixelWidth = 800, pixelHeight = 600;

        public static Camera main => GameObject.FindGameObjectWithTag("MainCamera")?.GetComponent<Camera>();

        float PixelsPerUnit => pixelHeight / (2 * orthographicSize);

        public Vector3 WorldToScreenPoint(Vector3 position) => new Vector3(
            (position.x - transform.position.x) * PixelsPerUnit + pixelWidth / 2f,
            (position.y - transform.position.y) * PixelsPerUnit + pixelHeight / 2f,
            position.z - transform.position.z);

        public Vector3 ScreenToWorldPoint(Vector3 position) => new Vector3(
            (position.x - pixelWidth / 2f) / PixelsPerUnit + transform.position.x,
            (position.y - pixelHeight / 2f) / PixelsPerUnit + transform.position.y,
            position.z + transform.position.z);
    }

    public class Sprite : Object { }

    public class SpriteRenderer : Component
    {
        public Sprite sprite { get; set; }
    }

    public class Texture2D : Object
    {
        readonly Color[,] pixels;

        public Texture2D(int width, int height)
        {
            pixels = new Color[width, height];
        }

        public int width => pixels.GetLength(0);
        public int height => pixels.GetLength(1);

        /// <summary>
        /// Coordinates out of range throw here, unlike Unity, which clamps or repeats them by wrap
        /// mode.
        /// </summary>
        public Color GetPixel(int x, int y) => pixels[x, y];

        public void SetPixel(int x, int y, Color color) => pixels[x, y] = color;
    }
}
