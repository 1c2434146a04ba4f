// Plain stand-in for the Unity engine and its camera: only the members called here.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;

namespace UnityEngine {

    public struct Vector3 { public float x, y, z; }

    public struct Quaternion { public static Quaternion identity; }

    public class Object {

        public string name;

        /// <summary>
        /// Unlike Unity, which copies the original's components, this returns a bare object holding
        /// only a Transform and ignores rotation.
        /// </summary>
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation) {
            GameObject clone = new GameObject(original.name + "(Clone)");
            clone.transform.position = position;
            return clone;
        }

        public static T[] FindObjectsOfType<T>() where T : Object =>
            GameObject.scene.Where(obj => obj.activeSelf).OfType<T>().ToArray();
    }

    public class GameObject : Object {

        internal static List<GameObject> scene = new();
        private List<Component> _components = new();

        public bool activeSelf = true;
        public Transform transform;

        public GameObject(string name) {
            this.name = name;
            transform = AddComponent<Transform>();
            scene.Add(this);
        }

        public void SetActive(bool value) => activeSelf = value;

        /// <summary>
        /// Unlike Unity, adding a component here never calls its Awake.
        /// </summary>
        public T AddComponent<T>() where T : Component, new() {
            T component = new T { gameObject = this };
            _components.Add(component);
            return component;
        }

        public T GetComponent<T>() => _components.OfType<T>().FirstOrDefault();

        public static GameObject Find(string name) => scene.LastOrDefault(obj => obj.activeSelf && obj.name == name);

        public void SendMessage(string methodName) {
            foreach (Component component in _components) {
                component.GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)?.Invoke(component, null);
            }
        }
    }

    public class Component : Object {
        public GameObject gameObject;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Transform : Component { public Vector3 position; }

    public class MonoBehaviour : Component {
        /// <summary>
        /// Runs on a thread-pool thread after real time, whereas Unity calls it on the main thread.
        /// </summary>
        public void Invoke(string methodName, float time) =>
            Task.Delay((int)(time * 1000)).ContinueWith(task => gameObject.SendMessage(methodName));
    }

    public class Renderer : Component { public Material material = new(); }

    public class Material { public Texture mainTexture; }

    public class Texture { }

    public class WebCamTexture : Texture {
        public bool isPlaying;
        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;
    }

    public static class PlayerPrefs {
        private static Dictionary<string, int> _values = new();
        public static int GetInt(string key) => _values.GetValueOrDefault(key);
        public static void SetInt(string key, int value) => _values[key] = value;
    }
}

namespace UnityEngine.SceneManagement { }
