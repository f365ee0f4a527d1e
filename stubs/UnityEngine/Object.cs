// Stand-in for the Unity engine: only what the project's scripts call, doing the real work.
using System;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destroyed, keep;

        // A destroyed object compares equal to null, as the scripts' "== null" checks expect.
        public static bool operator ==(Object a, Object b)
        {
            bool aNull = a is null || a.destroyed, bNull = b is null || b.destroyed;
            return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) => !(a == b);
        public override bool Equals(object other) => base.Equals(other);
        public override int GetHashCode() => base.GetHashCode();

        internal Object Copy() => (Object)MemberwiseClone();

        public static T Instantiate<T>(T original) where T : Object => Engine.Instantiate(original);
        public static void Destroy(Object obj, float t = 0f) => Engine.Destroy(obj, t);
        public static void DestroyImmediate(Object obj) => Engine.Kill(obj);
        public static void DontDestroyOnLoad(Object obj) => (obj as GameObject ?? ((Component)obj).gameObject).keep = true;

        // Active objects only, in the order they were made.
        public static Object[] FindObjectsOfType(Type type) =>
            Engine.all.Where(g => g.activeInHierarchy).SelectMany(g => g.components).Where(type.IsInstanceOfType).ToArray();

        public static Object FindObjectOfType(Type type) => FindObjectsOfType(type).FirstOrDefault();
        public static T FindObjectOfType<T>() where T : Object => (T)FindObjectOfType(typeof(T));
    }

    public class SerializeField : Attribute { }

    public class SpaceAttribute : Attribute { }
}
