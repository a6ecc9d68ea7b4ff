// Stand-in for the Unity engine: scene objects and the components that they hold.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class GameObject
    {
        public string name;
        public string tag = "Untagged";
        public readonly Transform transform;
        internal readonly List<Component> components = new List<Component>();
        private bool active = true;

        public GameObject(string name)
        {
            this.name = name;
            this.transform = this.AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public bool activeSelf => this.active;

        public bool activeInHierarchy => this.active && (this.transform.parent == null || this.transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value) => this.active = value;

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            this.components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component => this.components.Find(c => c is T) as T;

        /// <summary>The active object of that name, or null.</summary>
        public static GameObject Find(string name) => Engine.objects.Find(o => o.name == name && o.activeInHierarchy);
    }

    public class Component
    {
        public GameObject gameObject;

        public Transform transform => this.gameObject.transform;

        public string name => this.gameObject.name;

        public AudioSource audio => this.gameObject.GetComponent<AudioSource>();
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Transform parent;
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        public void StartCoroutine(IEnumerator routine) => Engine.StartCoroutine(routine);
    }

    /// <summary>A screen image: only whether it shows. Nothing is drawn.</summary>
    public class GUITexture : Behaviour
    {
    }

    /// <summary>No sound is made: Play only marks the source playing.</summary>
    public class AudioSource : Behaviour
    {
        public bool isPlaying;

        public void Play() => this.isPlaying = true;
    }

    /// <summary>An orthographic camera looking along +z, one screen pixel to one world unit.</summary>
    public class Camera : Behaviour
    {
        public static Camera main => Engine.objects.Find(o => o.tag == "MainCamera" && o.activeInHierarchy && o.GetComponent<Camera>() != null)?.GetComponent<Camera>();

        public Ray ScreenPointToRay(Vector3 position) => new Ray(this.transform.position + new Vector3(position.x, position.y, 0), new Vector3(0, 0, 1));
    }

    /// <summary>An axis-aligned box of the given size around its object's position.</summary>
    public class Collider : Component
    {
        public Vector3 size = new Vector3(1, 1, 1);
        public bool isTrigger;
    }

    public class Collision
    {
        public readonly Transform transform;

        public Collision(Transform transform)
        {
            this.transform = transform;
        }
    }
}
