// A plain stand-in for the Unity engine, which can't be had here: no physics and no scenes, only
// the members that src/, example/ and tests/ call.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public bool destroyed;

        public static void Destroy(Object obj)
        {
            obj.destroyed = true;
        }
    }

    public class GameObject : Object
    {
        public string tag;
        internal List<Component> components = new();

        public bool CompareTag(string tag)
        {
            return this.tag == tag;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        // Calls the private method of that name on each component that has one.
        public void SendMessage(string methodName, object value = null)
        {
            foreach (var component in components)
            {
                component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(component, value == null ? null : new[] { value });
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;

        public T GetComponent<T>()
        {
            return gameObject.components.OfType<T>().FirstOrDefault();
        }
    }

    public class MonoBehaviour : Component
    {
    }

    public class Collider2D : Component
    {
    }

    public class Collision2D
    {
        public GameObject gameObject;
    }

    public class Rigidbody2D : Component
    {
        public Vector2 velocity;

        // One physics step of 0.02 s on a mass of 1.
        public void AddForce(Vector2 force)
        {
            velocity = new Vector2(velocity.x + force.x * 0.02f, velocity.y + force.y * 0.02f);
        }
    }

    public record struct Vector2(float x, float y);

    // The host sets the axes, and the keys that went down this frame.
    public static class Input
    {
        public static Dictionary<string, float> axes = new();
        public static HashSet<string> keysDown = new();

        public static float GetAxis(string axisName)
        {
            return axes.GetValueOrDefault(axisName);
        }

        public static bool GetKeyDown(string name)
        {
            return keysDown.Contains(name);
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public record struct Scene(string name);

    public static class SceneManager
    {
        static Scene activeScene;
        public static event Action<Scene> sceneLoaded;

        public static Scene GetActiveScene()
        {
            return activeScene;
        }

        public static void LoadScene(string sceneName)
        {
            activeScene = new Scene(sceneName);
            sceneLoaded?.Invoke(activeScene);
        }

        public static void LoadSceneAsync(string sceneName)
        {
            LoadScene(sceneName);
        }
    }
}
