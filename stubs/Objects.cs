// Stand-in for Unity's Object, GameObject, Component and MonoBehaviour: only the members that the
// game's scripts call, plus what the host needs to build a scene. It is not Unity's code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name { get; set; }

        /// <summary>
        /// Unity's Destroy waits until the end of the frame and, when given a component, removes
        /// only that component. This stub removes the whole object at once, together with its
        /// scripts and coroutines.
        /// </summary>
        public static void Destroy(Object obj) => Host.Destroy(ObjectOf(obj));

        public static void DontDestroyOnLoad(Object target)
        {
            GameObject gameObject = ObjectOf(target);
            if (gameObject != null) gameObject.kept = true;
        }

        static GameObject ObjectOf(Object obj) => obj as GameObject ?? (obj as Component)?.gameObject;
    }

    public class GameObject : Object
    {
        internal bool kept, destroyed;
        internal readonly List<Component> components = new List<Component>();

        public string tag = "Untagged";
        public Transform transform { get; } = new Transform();
        public GUITexture guiTexture { get; } = new GUITexture();
        public GUIText guiText { get; } = new GUIText();
        public Animation animation { get; } = new Animation();
        public Renderer renderer { get; } = new Renderer();

        public GameObject(string name)
        {
            this.name = name;
            Host.objects.Add(this);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            // As Unity's serializer leaves them, public string fields read "" rather than null.
            foreach (FieldInfo field in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Instance))
                if (field.FieldType == typeof(string) && field.GetValue(component) == null)
                    field.SetValue(component, "");
            components.Add(component);
            if (component is MonoBehaviour script) Host.Added(script);
            return component;
        }

        public static GameObject Find(string name) => Host.objects.Find(o => o.name == name);

        public static GameObject[] FindGameObjectsWithTag(string tag) => Host.objects.FindAll(o => o.tag == tag).ToArray();
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
    }

    public class MonoBehaviour : Component
    {
        internal int depth;

        public void StartCoroutine(IEnumerator routine) => Host.StartCoroutine(this, routine);

        public static void print(object message) => Console.WriteLine("print " + message);
    }

    public class BoxCollider : Component
    {
        public Vector3 size;
    }

    public class Collision
    {
        public GameObject gameObject { get; internal set; }
    }
}
