/*
 * At start, creates one animal from MapController at this object's position, parents it under
 * MapController, and gives it a random facing about the up axis.
 */
using UnityEngine;

public class YardSpawner : MonoBehaviour
{
    private void Start()
    {
        LoadAnimal();
    }

    private void LoadAnimal()
    {
        GameObject go = Instantiate(SceneSingleton<MapController>.Instance.GetAnimalsAtStart());
        go.transform.SetParent(SceneSingleton<MapController>.Instance.transform);
        go.transform.position = transform.position;
        go.transform.Rotate(Vector3.up * Random.Range(0f, 360f));
    }
}
