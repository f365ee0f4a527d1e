/*
 * Lazy per-type singleton for MonoBehaviours. Instance returns the cached component, else one
 * found in the scene, else a new persistent GameObject holding one. A lock guards the lookup.
 * Statics exist separately for each T, so each type has its own instance and quitting flag.
 */
using UnityEngine;

public class CrossSceneSingelton<T> : MonoBehaviour where T : MonoBehaviour
{
    private static T _instance;

    private static object _lock = new object();
    private static bool applicationIsQuitting = false;

    public static T Instance
    {
        get
        {
            // Once the application is quitting, the getter returns null instead of recreating an
            // object during shutdown.
            if (applicationIsQuitting)
                return null;

            lock (_lock)
            {
                if (_instance == null)
                {
                    _instance = (T)FindObjectOfType(typeof(T));

                    // With several in the scene, the first found is cached and returned, and
                    // nothing is created.
                    if (FindObjectsOfType(typeof(T)).Length > 1)
                    {
                        return _instance;
                    }

                    if (_instance == null)
                    {
                        GameObject singleton = new GameObject();
                        _instance = singleton.AddComponent<T>();
                        singleton.name = "(singleton) " + typeof(T).ToString();

                        DontDestroyOnLoad(singleton);
                    }
                }

                return _instance;
            }
        }
    }

    public void OnApplicationQuit()
    {
        applicationIsQuitting = true;
    }
}
