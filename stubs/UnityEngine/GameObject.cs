// Stand-in for the Unity engine: only what the project's scripts call, doing the real work.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class GameObject : Object
    {
        internal bool self = true;
        internal List<Component> components = new List<Component>();
        /// <summary>
        /// Any string can be set as the tag here, unlike Unity, where setting a tag that is not
        /// defined in the project throws.
        /// </summary>
        public string tag = "Untagged";
        public Transform transform { get; }

        public GameObject(string name = "New Game Object", params Type[] components)
        {
            this.name = name;
            transform = (Transform)AddComponent(typeof(Transform));
            Engine.all.Add(this);
            foreach (var type in components)
                AddComponent(type);
        }

        public bool activeSelf => self;
        public bool activeInHierarchy => self && (transform.parentT is null || transform.parentT.gameObject.activeInHierarchy);

        public void SetActive(bool value)
        {
            bool was = activeInHierarchy;
            self = value;
            Engine.Changed(this, was);
        }

        public Component AddComponent(Type type)
        {
            var component = (Component)Activator.CreateInstance(type, true);
            component.gameObject = this;
            components.Add(component);
            if (component is MonoBehaviour behaviour && activeInHierarchy)
                Engine.Wake(behaviour);
            return component;
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
        public bool CompareTag(string tag) => this.tag == tag;

        // The host's way to deliver a physics message such as OnTriggerEnter.
        public void SendMessage(string methodName, object value)
        {
            foreach (var behaviour in components.OfType<MonoBehaviour>().ToArray())
                Engine.Call(behaviour, methodName, value);
        }
    }
}
