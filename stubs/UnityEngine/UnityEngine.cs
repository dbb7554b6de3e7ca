// Stand-in for the Unity engine, which can't run here: the members Scoreboard calls, working on plain objects, and what a host needs to lay a scene and feed it input.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
    public struct Vector2 {
        public float x, y;
        public static Vector2 zero = new Vector2(0, 0);
        public Vector2(float x, float y) { this.x = x; this.y = y; }
        public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
        public override string ToString() => "(" + x + ", " + y + ")";
    }

    public struct Vector3 {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
    }

    public struct Quaternion { }

    public class Object {
        public string name;
        bool destroyed;
        public static bool operator ==(Object a, Object b) => a?.destroyed != false ? b?.destroyed != false : ReferenceEquals(a, b);
        public static bool operator !=(Object a, Object b) => !(a == b);

        /// <summary>
        /// The copy keeps the original's name, whereas Unity adds "(Clone)" to it.
        /// </summary>
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation) {
            var copy = new GameObject(original.name) { tag = original.tag };
            foreach (var c in original.components) copy.components.Add(c.CopyTo(copy));
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            GameObject.scene.Add(copy);
            Debug.Log(copy.name + " appears at " + Camera.main.WorldToScreenPoint(position));
            return copy;
        }

        /// <summary>
        /// Removes the object at once, whereas Unity defers destruction to the end of the frame.
        /// </summary>
        public static void Destroy(Object o) {
            o.destroyed = true;
            GameObject.scene.Remove(o as GameObject);
            Debug.Log(o.name + " is gone");
        }
    }

    public class GameObject : Object {
        public static List<GameObject> scene = new List<GameObject>();
        public string tag = "Untagged";
        public bool activeSelf = true;
        public Transform transform;
        internal List<Component> components = new List<Component>();
        public GameObject gameObject => this;

        public GameObject(string name, params Component[] components) {
            this.name = name;
            // The transform is not in components, so GetComponent<Transform>() gives null here,
            // unlike Unity.
            transform = new Transform { gameObject = this };
            foreach (var c in components) { c.gameObject = this; this.components.Add(c); }
        }

        public T GetComponent<T>() where T : Component => (T)components.Find(c => c is T);
        public void SetActive(bool value) { if (value != activeSelf) Debug.Log(name + (value ? " shows" : " hides")); activeSelf = value; }
    }

    public class Component : Object {
        public GameObject gameObject;
        public new string name => gameObject.name;
        public string tag => gameObject.tag;
        public Transform transform => gameObject.transform;
        public AudioSource audio => GetComponent<AudioSource>();
        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
        internal Component CopyTo(GameObject g) { var c = (Component)MemberwiseClone(); c.gameObject = g; return c; }
    }

    public class Transform : Component {
        public Vector3 position, localScale = new Vector3(1, 1, 1);
        public Quaternion rotation;
    }

    public class MonoBehaviour : Component {
        public static void print(object message) => Debug.Log(message);
        /// <summary>
        /// Calls only this component's method and throws if it is missing, whereas Unity sends to
        /// every MonoBehaviour on the object and logs a missing receiver.
        /// </summary>
        public void SendMessage(string methodName, object value = null) =>
            GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                .Invoke(this, value == null ? null : new[] { value });
    }

    public class Sprite : Object { }

    public class SpriteRenderer : Component {
        Sprite shown;
        public Sprite sprite { get => shown; set { shown = value; Debug.Log(name + " shows " + value.name); } }
    }

    public class AudioSource : Component {
        public bool isPlaying;
        public void Play() { isPlaying = true; Debug.Log("music plays"); }
        public void Stop() { if (isPlaying) Debug.Log("music stops"); isPlaying = false; }
    }

    public class BoxCollider2D : Component {
        public Vector2 size = new Vector2(1, 1);
    }

    public struct RaycastHit2D {
        public Transform transform;
        public static implicit operator bool(RaycastHit2D hit) => hit.transform != null;
    }

    public static class Physics2D {
        /// <summary>
        /// Ignores the direction and hits the first active box that holds the origin, whereas Unity
        /// casts along the direction.
        /// </summary>
        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction) {
            foreach (var g in GameObject.scene) {
                var box = g.GetComponent<BoxCollider2D>();
                if (g.activeSelf && box != null && Math.Abs(origin.x - g.transform.position.x) <= box.size.x / 2
                    && Math.Abs(origin.y - g.transform.position.y) <= box.size.y / 2) return new RaycastHit2D { transform = g.transform };
            }
            return new RaycastHit2D();
        }
    }

    public class Camera {
        public static Camera main = new Camera();
        public float orthographicSize = 5;
        float unit => 2 * orthographicSize / Screen.height;
        public Vector2 ScreenToWorldPoint(Vector2 p) => new Vector2((p.x - Screen.width / 2f) * unit, (p.y - Screen.height / 2f) * unit);
        public Vector2 WorldToScreenPoint(Vector2 p) => new Vector2(p.x / unit + Screen.width / 2f, p.y / unit + Screen.height / 2f);
    }

    public enum TouchPhase { Began, Ended }

    public struct Touch {
        public TouchPhase phase;
        public Vector2 position;
    }

    public static class Input { public static Touch[] touches = new Touch[0]; }

    public static class Screen { public static int width = 1280, height = 800; public static float dpi = 320; }

    public static class Time { public static float deltaTime = 0.02f; }

    public static class Debug { public static void Log(object message) => Console.WriteLine(message); }

    public static class PlayerPrefs {
        static Dictionary<string, int> ints = new Dictionary<string, int>();
        public static int GetInt(string key) => ints.TryGetValue(key, out var v) ? v : 0;
        public static void SetInt(string key, int value) => ints[key] = value;
        public static void DeleteAll() => ints.Clear();
    }

    public static class Application {
        public static int loadedLevel;
        public static object levelAsked;
        public static bool quitAsked;
        public static void LoadLevel(string name) => Load(name);
        public static void LoadLevel(int index) => Load(index);
        /// <summary>
        /// Only clears the scene and records the request, whereas Unity loads the scene asked for.
        /// </summary>
        static void Load(object level) { GameObject.scene.Clear(); levelAsked = level; Debug.Log("loading scene " + level); }
        public static void Quit() { quitAsked = true; Debug.Log("the app quits"); }
    }
}
