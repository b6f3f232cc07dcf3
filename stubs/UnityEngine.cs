/* Stand-in for Unity's engine, which can't run here: one scene for the process. */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public record struct Vector2Int(int x, int y);

    public record struct Vector3(float x, float y, float z);

    public class Object
    {
        public static GameObject Instantiate(GameObject original, Transform parent)
        {
            var copy = new GameObject(original.name);
            copy.transform.parent = parent;
            foreach (var component in original.Components)
                copy.AddComponent((Component)component.MemberwiseClone());
            return copy;
        }
    }

    public class GameObject : Object
    {
        private static readonly List<GameObject> Scene = new();
        internal readonly List<Component> Components = new();
        public readonly Transform transform;
        public string name;
        public bool activeSelf = true;

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            Scene.Add(this);
        }

        public T AddComponent<T>(T component = null) where T : Component, new()
        {
            component ??= new T();
            component.gameObject = this;
            Components.Add(component);
            return component;
        }

        public T GetComponent<T>() => Components.OfType<T>().FirstOrDefault();

        public void SetActive(bool value) => activeSelf = value;

        /// <summary>
        /// Unity's Find also accepts a bare name and checks activeInHierarchy; this stub needs a
        /// full root path and checks only activeSelf.
        /// </summary>
        public static GameObject Find(string path) => Scene.LastOrDefault(o => o.activeSelf && PathOf(o.transform) == path);

        private static string PathOf(Transform t) => t.parent == null ? t.name : PathOf(t.parent) + "/" + t.name;
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        public string name => gameObject.name;

        /// <summary>
        /// Unity calls every MonoBehaviour on the object; this stub calls only this component.
        /// </summary>
        public void SendMessage(string methodName) =>
            GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(this, null);
    }

    public class Transform : Component
    {
        public Transform parent;
        public Vector3 localPosition;
    }

    public class MonoBehaviour : Component
    {
    }
}
