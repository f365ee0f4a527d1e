// Stand-in for the Unity engine: only what the project's scripts call, doing the real work.
using System.Collections;

namespace UnityEngine
{
    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
        public bool CompareTag(string tag) => gameObject.CompareTag(tag);

        // Itself first, then its active children, depth first.
        public T GetComponentInChildren<T>()
        {
            T found = GetComponent<T>();
            for (int i = 0; found == null && i < transform.childCount; i++)
                if (transform.GetChild(i).gameObject.activeSelf)
                    found = transform.GetChild(i).GetComponentInChildren<T>();
            return found;
        }
    }

    public class MonoBehaviour : Component
    {
        internal bool awoken, enabledNow, started;

        // Set before the object is activated: a disabled component wakes but is not enabled.
        public bool enabled = true;

        public Coroutine StartCoroutine(IEnumerator routine) => Engine.Start(this, routine);

        public void StopCoroutine(IEnumerator routine) => Engine.running.ForEach(c => c.done |= c.routine == routine);
    }

    public class Coroutine
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal object wait;
        internal double at;
        internal long frame;
        internal bool done;
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }
}
