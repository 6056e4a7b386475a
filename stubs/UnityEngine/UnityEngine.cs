// Stand-in for the Unity engine, which is not rebuilt here: only what Level2, its example and tests call.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
        public static Vector3 operator *(float d, Vector3 a) => a * d;
    }

    public struct Rect
    {
        public float x, y, width, height;
        public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
    }

    public struct Touch { public Vector2 position; }

    public static class Input { public static Touch[] touches = new Touch[0]; }
    public static class Screen { public static int width; }
    /// <summary>
    /// In this stub deltaTime and timeScale are independent fields, while Unity computes deltaTime
    /// each frame already scaled by timeScale.
    /// </summary>
    public static class Time { public static float deltaTime, timeScale = 1; }
    public static class Mathf { public static float Abs(float f) => System.Math.Abs(f); }

    public class Transform { public Vector3 position; }

    public class Component
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
    }

    public class Behaviour : Component { public bool enabled = true; }

    public class MonoBehaviour : Behaviour { }

    public class GUITexture : Behaviour
    {
        public Rect pixelInset;

        public bool HitTest(Vector2 position) =>
            position.x >= pixelInset.x && position.x < pixelInset.x + pixelInset.width &&
            position.y >= pixelInset.y && position.y < pixelInset.y + pixelInset.height;
    }

    public class GameObject
    {
        static readonly List<GameObject> scene = new();
        readonly List<Component> components = new();
        readonly string name;
        public Transform transform = new();

        public GameObject(string name)
        {
            this.name = name;
            scene.Add(this);
        }

        // The newest of that name.
        public static GameObject Find(string name) => scene.FindLast(g => g.name == name);

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public void SendMessage(string methodName)
        {
            foreach (Component component in components)
            {
                // A component without the method is skipped, and when no component has it this
                // stub does nothing, where Unity's SendMessage by default logs an error.
                component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(component, null);
            }
        }
    }
}
