// Stand-in for the Unity engine: the messages, the frame loop with coroutines, Instantiate and
// Destroy, and the host calls a scene loader needs (Set, Clear, Frame).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        const BindingFlags DeclaredMembers = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
        internal static readonly List<GameObject> all = new List<GameObject>();
        internal static readonly List<Coroutine> running = new List<Coroutine>();
        static readonly List<(Object target, double at)> pending = new List<(Object, double)>();
        static long frame;

        /// <summary>
        /// Time moves exactly 0.02 s per frame whatever real time passes; in Unity the frame time
        /// varies.
        /// </summary>
        internal static double Now => frame * 0.02;

        // Host: sets a serialized field, private or not, as a loaded scene does.
        public static void Set(object target, string field, object value)
        {
            for (var type = target.GetType(); type != null; type = type.BaseType)
            {
                var info = type.GetField(field, DeclaredMembers);
                if (info != null)
                {
                    info.SetValue(target, value);
                    return;
                }
            }
            throw new MissingFieldException(target.GetType().Name, field);
        }

        // Host: destroys every object not marked DontDestroyOnLoad, as loading a new scene does.
        public static void Clear()
        {
            foreach (var root in all.Where(g => g.transform.parentT is null && !g.keep).ToArray())
                Kill(root);
        }

        // Host: one frame of 0.02 s.
        public static void Frame()
        {
            frame++;
            foreach (var b in Behaviours())
                if (!b.started && b.enabledNow)
                {
                    b.started = true;
                    Call(b, "Start");
                }
            Send("Update");
            foreach (var c in running.ToArray())
                if (!c.done && c.frame < frame && (c.wait is WaitForSeconds ? Now >= c.at - 1e-5 : !(c.wait is Coroutine k) || k.done))
                    Step(c);
            running.RemoveAll(c => c.done);
            Send("LateUpdate");
            foreach (var due in pending.Where(p => p.at <= Now + 1e-5).ToArray())
            {
                pending.Remove(due);
                Kill(due.target);
            }
        }

        static void Send(string message)
        {
            foreach (var b in Behaviours())
                if (b.started && b.enabledNow)
                    Call(b, message);
        }

        static MonoBehaviour[] Behaviours() =>
            all.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<MonoBehaviour>()).ToArray();

        // Calls a message by name on the script's own method, public or private, as Unity does.
        internal static void Call(MonoBehaviour b, string method, object arg = null)
        {
            for (var type = b.GetType(); type != typeof(MonoBehaviour); type = type.BaseType)
            {
                var info = type.GetMethod(method, DeclaredMembers);
                if (info != null)
                {
                    // An exception from a message reaches the host and ends the rest of the frame,
                    // whereas Unity logs it and goes on calling the other scripts.
                    info.Invoke(b, BindingFlags.DoNotWrapExceptions, null, info.GetParameters().Length == 0 ? null : new[] { arg }, null);
                    return;
                }
            }
        }

        internal static Coroutine Start(MonoBehaviour owner, IEnumerator routine)
        {
            var c = new Coroutine { owner = owner, routine = routine };
            running.Add(c);
            Step(c);
            return c;
        }

        // Runs a coroutine to its next wait; a nested coroutine that has already ended is no wait.
        static void Step(Coroutine c)
        {
            c.frame = frame;
            while (c.routine.MoveNext())
            {
                c.wait = c.routine.Current;
                if (c.wait is WaitForSeconds w)
                    c.at = Now + w.seconds;
                if (!(c.wait is Coroutine k && k.done))
                    return;
            }
            c.done = true;
        }

        internal static void Changed(GameObject g, bool was)
        {
            if (was != g.activeInHierarchy)
                Propagate(g, !was);
        }

        static void Propagate(GameObject g, bool on)
        {
            foreach (var b in g.components.OfType<MonoBehaviour>().ToArray())
                if (on)
                    Wake(b);
                else
                    Sleep(b);
            foreach (var child in g.transform.children.ToArray())
                if (child.gameObject.self)
                    Propagate(child.gameObject, on);
        }

        internal static void Wake(MonoBehaviour b)
        {
            if (!b.awoken)
            {
                b.awoken = true;
                Call(b, "Awake");
            }
            if (!b.enabledNow && b.enabled && b.gameObject.activeInHierarchy)
            {
                b.enabledNow = true;
                Call(b, "OnEnable");
            }
        }

        static void Sleep(MonoBehaviour b)
        {
            if (!b.enabledNow)
                return;
            b.enabledNow = false;
            running.ForEach(c => c.done |= ReferenceEquals(c.owner, b));
            Call(b, "OnDisable");
        }

        internal static void Destroy(Object target, float delay) => pending.Add((target, Now + delay));

        internal static void Kill(Object target)
        {
            if (target is null || target.destroyed)
                return;
            if (target is GameObject g)
            {
                foreach (var child in g.transform.children.ToArray())
                    Kill(child.gameObject);
                foreach (var component in g.components.ToArray())
                    Kill(component);
                g.transform.parentT?.children.Remove(g.transform);
                all.Remove(g);
            }
            else if (target is Component component)
            {
                component.gameObject.components.Remove(component);
                if (component is MonoBehaviour b)
                {
                    Sleep(b);
                    if (b.awoken)
                        Call(b, "OnDestroy");
                }
            }
            target.destroyed = true;
        }

        // Copies the original's whole hierarchy; references into it point at the copies.
        internal static T Instantiate<T>(T original) where T : Object
        {
            var source = original as GameObject ?? ((Component)(Object)original).gameObject;
            var copies = new Dictionary<Object, Object>();
            Collect(source, copies);
            foreach (var copy in copies.Values)
                for (var type = copy.GetType(); type != typeof(object); type = type.BaseType)
                    foreach (var info in type.GetFields(DeclaredMembers))
                        info.SetValue(copy, Remap(info.GetValue(copy), copies));
            var root = (GameObject)copies[source];
            root.name += "(Clone)";
            root.transform.parentT = null;
            if (root.activeInHierarchy)
                Propagate(root, true);
            return (T)copies[original];
        }

        static void Collect(GameObject g, Dictionary<Object, Object> copies)
        {
            var copy = (GameObject)g.Copy();
            copies[g] = copy;
            all.Add(copy);
            foreach (var component in g.components)
            {
                copies[component] = component.Copy();
                if (copies[component] is MonoBehaviour b)
                    b.awoken = b.enabledNow = b.started = false;
            }
            foreach (var child in g.transform.children)
                Collect(child.gameObject, copies);
        }

        static object Remap(object value, Dictionary<Object, Object> copies)
        {
            switch (value)
            {
                case Object o:
                    return copies.TryGetValue(o, out var copy) ? copy : o;
                case Array array:
                    var newArray = (Array)array.Clone();
                    for (int i = 0; i < array.Length; i++)
                        newArray.SetValue(Remap(array.GetValue(i), copies), i);
                    return newArray;
                case IList list:
                    var newList = (IList)Activator.CreateInstance(list.GetType());
                    foreach (var item in list)
                        newList.Add(Remap(item, copies));
                    return newList;
                case IDictionary dictionary:
                    var newDictionary = (IDictionary)Activator.CreateInstance(dictionary.GetType());
                    foreach (DictionaryEntry entry in dictionary)
                        newDictionary[entry.Key] = Remap(entry.Value, copies);
                    return newDictionary;
                default:
                    return value;
            }
        }
    }
}
