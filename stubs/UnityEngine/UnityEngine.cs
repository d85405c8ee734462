// A plain stand-in for the Unity engine, which can't run here and is not rebuilt. It holds only
// the members that the game calls, each doing the work Unity does, and the few that the engine's
// frame loop sets: this frame's released key and click. Nothing is drawn: each GUI call prints a
// line, so a run shows the screen as text.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public static class Screen
    {
        public static int width = 800;
        public static int height = 600;
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }
    }

    public struct Rect
    {
        public float x, y, width, height;

        public Rect(float x, float y, float width, float height)
        {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
        }

        public bool Contains(Vector3 point)
        {
            return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
        }

        public override string ToString()
        {
            return "(" + x + ", " + y + ", " + width + ", " + height + ")";
        }
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public static Color clear = new Color(0, 0, 0, 0);
        public static Color red = new Color(1, 0, 0, 1);
        public static Color white = new Color(1, 1, 1, 1);
    }

    public enum KeyCode
    {
        Space,
        T
    }

    public static class Input
    {
        // Set by the frame loop for each frame: the key released in it, and where a mouse click
        // fell in GUI coordinates (top-left origin); null where there was none.
        public static KeyCode? releasedKey;
        public static Vector3? click;

        public static bool GetKeyUp(KeyCode key)
        {
            return releasedKey == key;
        }
    }

    public static class GUI
    {
        public static Color backgroundColor;

        public static bool Button(Rect position, string text)
        {
            Console.WriteLine("Button " + position + " " + text);
            return Input.click != null && position.Contains(Input.click.Value);
        }

        public static void Box(Rect position, string text)
        {
            Console.WriteLine("Box " + position + " " + text);
        }
    }

    public static class Application
    {
        // Levels take indexes in the order they are first loaded; the starting scene is 0.
        private static List<string> levels = new List<string> { "starting scene" };
        public static int loadedLevel;
        public static bool isPlaying = true;

        public static void LoadLevel(string name)
        {
            if (!levels.Contains(name))
            {
                levels.Add(name);
            }
            LoadLevel(levels.IndexOf(name));
        }

        // A load destroys every GameObject but those kept by DontDestroyOnLoad.
        public static void LoadLevel(int index)
        {
            loadedLevel = index;
            GameObject.all.RemoveAll(gameObject => !gameObject.keep);
            Console.WriteLine("Level " + index + " loaded: " + levels[index]);
        }

        public static void Quit()
        {
            Console.WriteLine("Application quits");
            isPlaying = false;
        }
    }

    public class GameObject
    {
        internal static List<GameObject> all = new List<GameObject>();
        internal bool keep;
        private List<Component> components = new List<Component>();
        public string name;
        public Transform transform = new Transform();

        public GameObject(string name)
        {
            this.name = name;
            all.Add(this);
        }

        public static GameObject Find(string name)
        {
            return all.Find(gameObject => gameObject.name == name);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        // Calls the method of that name, public or not, on each component, as Unity calls Awake,
        // Start, Update and OnGUI.
        public void SendMessage(string methodName)
        {
            foreach (Component component in components)
            {
                MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                if (method != null)
                {
                    method.Invoke(component, null);
                }
            }
        }
    }

    public class Transform
    {
        public Vector3 position;
    }

    public class Component
    {
        public GameObject gameObject;
    }

    public class MonoBehaviour : Component
    {
        public static void DontDestroyOnLoad(GameObject target)
        {
            target.keep = true;
        }
    }

    public class Camera : Component
    {
        public static Camera main = new GameObject("Main Camera").AddComponent<Camera>();
    }
}
