using UnityEngine;

/// <summary>
/// The level's data and the prefabs that the map spawns; spawned items are parented under it.
/// </summary>
public class MapController : SceneSingleton<MapController>
{
    [SerializeField]
    private LevelData _levelData;
    [SerializeField]
    private GameObject _animalPrefab;
    [SerializeField]
    private GameObject _boxPrefab;
    [SerializeField]
    private GameObject _yardGroupPrefab;
    [SerializeField]
    private GameObject _hayPrefab;

    public LevelData GetLevelData()
    {
        return _levelData;
    }

    public GameObject GetAnimalsAtStart()
    {
        return _animalPrefab;
    }

    public GameObject GetBoxesAtStart()
    {
        return _boxPrefab;
    }

    public GameObject GetYardGroupAtStart()
    {
        return _yardGroupPrefab;
    }

    public GameObject GetHayAtStart()
    {
        return _hayPrefab;
    }
}
