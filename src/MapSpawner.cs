/*
 * Spawns one randomly chosen start item at this object's position, unless the spawner is marked as
 * the player position. Start swaps the serialized controller for the shared instance and reads
 * four percentage shares from the level data. It then rolls once and clones the chosen prefab
 * under the controller's transform, with a random turn.
 */
using UnityEngine;

public class MapSpawner : MonoBehaviour
{
    [SerializeField]
    private MapController MapController;
    private GameObject item;

    private int animalsAtStart;
    private int boxesAtStart;
    private int yardGroupAtStart;
    private int hayAtStart;

    public bool isPlayerPosition;

    void Start()
    {
        // This replaces whatever controller was assigned in the inspector.
        MapController = MapController.Instance;
        // Spawners marked as the player position never spawn an item.
        if (!isPlayerPosition)
            SpawnItem();
    }

    private void SpawnItem()
    {
        animalsAtStart = MapController.GetLevelData().AnimalsAtStart;
        boxesAtStart = MapController.GetLevelData().BoxesAtStart;
        yardGroupAtStart = MapController.GetLevelData().YardGroupAtStart;
        hayAtStart = MapController.GetLevelData().HayAtStart;

        // Yields 0 to 99; each band covers as many values as its share.
        int randomItemPercent = Random.Range(0, 100);

        // Example: animals 30, boxes 20 gives animals 0–29 and boxes 30–49; rolls at or above the
        // summed shares leave item null.
        if (randomItemPercent < animalsAtStart)
            item = MapController.GetAnimalsAtStart();
        else if (randomItemPercent >= animalsAtStart && randomItemPercent < animalsAtStart + boxesAtStart)
            item = MapController.GetBoxesAtStart();
        else if (randomItemPercent >= animalsAtStart + boxesAtStart && randomItemPercent < animalsAtStart + boxesAtStart + yardGroupAtStart)
            item = MapController.GetYardGroupAtStart();
        else if (randomItemPercent >= animalsAtStart + boxesAtStart + yardGroupAtStart && randomItemPercent < animalsAtStart + boxesAtStart + yardGroupAtStart + hayAtStart)
            item = MapController.GetHayAtStart();


        // The item is still null here when the roll falls outside every band.
        if (item != null)
        {
            item = Instantiate(item);
            // The parent is set before the position, so the world position assigned next is the
            // one that stays.
            item.transform.SetParent(MapController.Instance.transform);
            item.transform.position = transform.position;
            // Turns the clone about its local up axis by a random angle from 0 to 360 degrees.
            item.transform.Rotate(Vector3.up * Random.Range(0f, 360f));
        }
    }

}
