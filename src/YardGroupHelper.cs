/*
 * At start, spawns one animal at each spawn point. When this trigger touches a collider tagged
 * "indestructible" or "YardFence", it turns the parent yard group to face the world origin, adds a
 * quarter turn about the up axis, and moves the animals back onto the spawn points.
 */
using UnityEngine;

public class YardGroupHelper : MonoBehaviour
{
    public Transform[] SpawnPoints;
    private Transform yardGroup;
    private Transform[] animals;

    private void Start()
    {
        yardGroup = transform.parent;
        LoadAnimals();
    }

    private void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag("indestructible") || other.CompareTag("YardFence"))
        {
            yardGroup.LookAt(Vector3.zero);
            yardGroup.Rotate(Vector3.up, 90);
            // The animals are parented to MapController, not to the yard group, so turning the
            // group leaves them behind. This puts each one on its moved spawn point and keeps its
            // facing.
            ChangeAnimalPosition();
        }
    }

    private void LoadAnimals()
    {
        animals = new Transform[SpawnPoints.Length];

        for (int i = 0; i < SpawnPoints.Length; i++)
        {
            // animals[i] belongs to SpawnPoints[i], and ChangeAnimalPosition relies on that
            // pairing.
            animals[i] = Instantiate(SceneSingleton<MapController>.Instance.GetAnimalsAtStart()).transform;
            animals[i].transform.SetParent(SceneSingleton<MapController>.Instance.transform);
            animals[i].transform.position = SpawnPoints[i].position;
            animals[i].transform.Rotate(Vector3.up * Random.Range(0f, 360f));
        }
    }

    private void ChangeAnimalPosition()
    {
        for (int i = 0; i < SpawnPoints.Length; i++)
        {
            animals[i].transform.position = SpawnPoints[i].position;
        }
    }
}
