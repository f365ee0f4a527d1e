// Stand-in for the Unity engine: only what the project's scripts call, doing the real work.
// There is no renderer: cameras, textures and particles only hold their settings.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Animator : Component
    {
        readonly Dictionary<string, int> integers = new Dictionary<string, int>();

        public void SetInteger(string name, int value) => integers[name] = value;
        public int GetInteger(string name) => integers.TryGetValue(name, out int value) ? value : 0;
    }

    public class Collider : Component { }

    public class Sprite : Object { }

    public class Texture : Object { }

    public enum RenderTextureFormat { ARGB32 }

    public class RenderTexture : Texture
    {
        /// <summary>
        /// Size, depth and format are ignored, and Create allocates nothing yet reports true,
        /// unlike Unity, which allocates the texture.
        /// </summary>
        public RenderTexture(int width, int height, int depth, RenderTextureFormat format) { }

        public bool Create() => true;
    }

    public class Camera : Component
    {
        public RenderTexture targetTexture;
    }

    public class Material : Object
    {
        public Texture mainTexture;
    }

    public class Renderer : Component
    {
        Material instance;

        // Each renderer gets its own material.
        public Material material => instance ??= new Material();
    }

    public class ParticleSystem : Component
    {
        float lifetime = 5f;
        double playedAt = double.NaN;

        public void Play() => playedAt = Engine.Now;
        public bool isPlaying => Engine.Now < playedAt + lifetime;
        /// <summary>
        /// Setting this struct's fields changes nothing here; in Unity the MainModule properties
        /// write through to the particle system.
        /// </summary>
        public MainModule main => new MainModule { startLifetimeMultiplier = lifetime, startLifetime = new MinMaxCurve { constantMax = lifetime } };

        public struct MainModule
        {
            public float startLifetimeMultiplier;
            public MinMaxCurve startLifetime;
        }

        public struct MinMaxCurve
        {
            public float constantMax;
        }
    }

    // Kept in memory for the run.
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> integers = new Dictionary<string, int>();

        public static bool HasKey(string key) => integers.ContainsKey(key);
        public static int GetInt(string key) => integers.TryGetValue(key, out int value) ? value : 0;
        public static void SetInt(string key, int value) => integers[key] = value;
    }
}
