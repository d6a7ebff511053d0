// Stand-in for the Unity engine (UnityEngine), not Unity's code: the scene's objects and their components,
// with only the members the game's scripts call. There are no scene files: GameObject.Find makes a blank
// placeholder for an object the scene lacks, and GetComponent makes the engine and 2D Toolkit components
// that the scene had on first use.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public static void Destroy(Object obj)
        {
            if (obj is Component component)
            {
                component.destroyed = true;
                component.gameObject.components.Remove(component);
            }
            else if (obj is GameObject gameObject)
            {
                gameObject.components.ForEach(part => part.destroyed = true);
                Player.objects.Remove(gameObject);
            }
        }

        // The copy takes the original's name, active state and scale; the scripts only pass Quaternion.identity.
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            GameObject source = (GameObject)original;
            GameObject copy = new GameObject(source.name + "(Clone)");
            copy.SetActive(source.activeSelf);
            copy.transform.position = position;
            copy.transform.localScale = source.transform.localScale;
            return copy;
        }
    }

    public sealed class GameObject : Object
    {
        public string name;
        internal readonly List<Component> components = new List<Component>();
        bool active = true;

        public GameObject(string name)
        {
            this.name = name;
            AddComponent<Transform>();
            Player.objects.Add(this);
        }

        public Transform transform => (Transform)components[0];
        public Renderer renderer => GetComponent<Renderer>();
        public AudioSource audio => GetComponent<AudioSource>();
        public ParticleSystem particleSystem => GetComponent<ParticleSystem>();
        public bool activeSelf => active;

        // The scene's object of that name, active or not; a blank placeholder at the origin when there is none.
        public static GameObject Find(string name)
        {
            return Player.objects.FirstOrDefault(obj => obj.name == name) ?? new GameObject(name);
        }

        public void SetActive(bool value)
        {
            active = value;
        }

        // An engine or 2D Toolkit component is made on first use; a game script only when it was added.
        public T GetComponent<T>() where T : Component, new()
        {
            T found = components.OfType<T>().FirstOrDefault();
            bool madeByScene = !typeof(MonoBehaviour).IsAssignableFrom(typeof(T)) || typeof(T).Name.StartsWith("tk2d");
            return found == null && madeByScene ? AddComponent<T>() : found;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        // Calls the method of that name, public or private, on every script; no receiver is not an error,
        // and an inactive object gets no messages.
        public void SendMessage(string methodName, object value = null)
        {
            if (!active)
            {
                return;
            }
            foreach (MonoBehaviour script in components.OfType<MonoBehaviour>().ToArray())
            {
                Player.Call(script, methodName, value);
            }
        }
    }

    public class Component : Object
    {
        internal bool destroyed;

        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public Renderer renderer => gameObject.renderer;

        public T GetComponent<T>() where T : Component, new()
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class MonoBehaviour : Component
    {
        internal bool started;

        // Runs the coroutine to its first yield now; the frame loop resumes it.
        public void StartCoroutine(IEnumerator routine)
        {
            Player.Resume(routine);
        }
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Vector3 eulerAngles;
        public Vector3 localScale = new Vector3(1f, 1f, 1f);
        public Transform parent;
    }

    public class Renderer : Component
    {
        public int sortingOrder;
    }

    public class BoxCollider : Component
    {
    }

    public class Camera : Component
    {
        // There is no projection here: screen and world points are the same.
        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            return position;
        }
    }

    public class AudioSource : Component
    {
        public bool isPlaying { get; private set; }

        // A placeholder clip: it plays until it is stopped.
        public void Play()
        {
            isPlaying = true;
        }

        public void Stop()
        {
            isPlaying = false;
        }
    }

    public class ParticleSystem : Component
    {
        // It plays from the start, as Unity's particle systems do by default.
        public bool isPlaying { get; private set; } = true;

        public void Play()
        {
            isPlaying = true;
        }

        public void Stop()
        {
            isPlaying = false;
        }

        public bool IsAlive()
        {
            return isPlaying;
        }
    }
}
