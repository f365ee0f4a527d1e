using UnityEngine;

/// <summary>
/// Holds the round's counters and timer that the gameplay window shows.
/// </summary>
public class GameController : MonoBehaviour
{
    public int MustCatchAnimals;
    public int CurrentCatchAnimalCount;
    public int TimerCurrentValue;
}
