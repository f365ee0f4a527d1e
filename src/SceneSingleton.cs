using UnityEngine;

/// <summary>
/// Hands out the scene's T, or a new object with a T when the scene has none. Not kept across
/// scene loads.
/// </summary>
public class SceneSingleton<T> : MonoBehaviour where T : MonoBehaviour
{
    private static T _instance;

    public static T Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = FindObjectOfType<T>();

                if (_instance == null)
                    _instance = new GameObject(typeof(T).ToString()).AddComponent<T>();
            }

            return _instance;
        }
    }
}
