/*
 * Gives access to a single MapComponents instance and lists the child transforms of a configured
 * parent as map points. The getter first looks for an existing component in the scene. If none is
 * found, it creates a new GameObject that carries the component.
 */
using System.Collections.Generic;
using UnityEngine;

public class MapComponents : MonoBehaviour
{
    [SerializeField]
    private Transform pointsParent;
    private List<Transform> points = new List<Transform>();
    public static MapComponents Instance
    {
        get
        {
            if (instance == null)
            {
                // The instance is searched for only while the cached reference is null.
                var tmp = FindObjectOfType<MapComponents>();
                if (tmp == null)
                    instance = new GameObject(typeof(MapComponents).ToString(), typeof(MapComponents)).GetComponent<MapComponents>();
                else
                    instance = tmp;
            }
            return instance;
        }
        private set
        {
            // A value is kept only when no instance exists yet and it carries the component;
            // otherwise it is destroyed at once.
            if (instance == null && value.GetComponent<MapComponents>() != null)
                instance = value;
            else
                DestroyImmediate(value);
        }
    }
    private static MapComponents instance = null;

    /// <summary>
    /// Collects the children again on every call, into the same list.
    /// </summary>
    public List<Transform> GetTransformsPoints()
    {
        CollectSwpawners();
        return points;
    }
    private void CollectSwpawners()
    {
        // Points are added in child index order, and points from earlier calls are cleared out
        // first.
        points.Clear();
        for(int i = 0; i < pointsParent.childCount; i++)
        {
            points.Add(pointsParent.GetChild(i));
        }
    }
}
