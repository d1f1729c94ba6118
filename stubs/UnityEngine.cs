// Plain stand-in for the Unity engine: only the members that src/ and the start call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class SerializeField : Attribute
    {
    }

    public class RequireComponent : Attribute
    {
        public RequireComponent(Type type)
        {
        }
    }

    public record struct Color(float r, float g, float b, float a)
    {
        public static Color green => new Color(0, 1, 0, 1);
        public static Color red => new Color(1, 0, 0, 1);
        public static Color white => new Color(1, 1, 1, 1);
    }

    public static class Time
    {
        public static float deltaTime;
    }

    public class WaitForFixedUpdate
    {
    }

    public class GameObject
    {
        public static List<GameObject> all = new List<GameObject>();
        public bool activeSelf = true;
        private List<MonoBehaviour> components = new List<MonoBehaviour>();

        public GameObject()
        {
            all.Add(this);
        }

        public T AddComponent<T>() where T : MonoBehaviour, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            component.Call("Awake");
            return component;
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        /// <summary>
        /// In this stub this only sets the flag. Components of an inactive object keep getting
        /// Update and coroutine steps, whereas in Unity an inactive object's components stop
        /// updating.
        /// </summary>
        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        // One frame of the player loop: Start where it has not run, then Update, then one step of
        // each running coroutine.
        public static void Frame(float deltaTime)
        {
            Time.deltaTime = deltaTime;
            List<MonoBehaviour> behaviours = all.SelectMany(o => o.components).ToList();
            foreach (MonoBehaviour behaviour in behaviours.Where(b => !b.started))
            {
                behaviour.started = true;
                behaviour.Call("Start");
            }
            behaviours.ForEach(b => b.Call("Update"));
            // Every yielded value waits exactly one frame here, WaitForFixedUpdate included,
            // whereas Unity resumes that one after the next fixed update.
            behaviours.ForEach(b => b.coroutines.RemoveAll(c => !c.MoveNext()));
        }
    }

    public class MonoBehaviour
    {
        public GameObject gameObject;
        internal bool started;
        internal List<IEnumerator> coroutines = new List<IEnumerator>();

        internal void Call(string name)
        {
            GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, null);
        }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }

        public void StartCoroutine(IEnumerator routine)
        {
            if (routine.MoveNext())
            {
                coroutines.Add(routine);
            }
        }

        public void StopAllCoroutines()
        {
            coroutines.Clear();
        }
    }
}

namespace UnityEngine.Events
{
    public class UnityEvent
    {
        private List<Action> listeners = new List<Action>();

        public void AddListener(Action listener)
        {
            listeners.Add(listener);
        }

        public void RemoveAllListeners()
        {
            listeners.Clear();
        }

        public void Invoke()
        {
            listeners.ToList().ForEach(l => l());
        }
    }
}

namespace UnityEngine.UI
{
    public class Button : MonoBehaviour
    {
        public Events.UnityEvent onClick = new Events.UnityEvent();
    }

    public class Image : MonoBehaviour
    {
        public Color color = Color.white;
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static Action[] scenes;

        /// <summary>
        /// In this stub the old objects are dropped and the scene is rebuilt immediately, whereas
        /// in Unity the load completes in the next frame.
        /// </summary>
        public static void LoadScene(int sceneBuildIndex)
        {
            GameObject.all.Clear();
            scenes[sceneBuildIndex]();
        }
    }
}
