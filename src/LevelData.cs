using System;

/// <summary>
/// Percentage shares of the spawn points that get each kind of item.
/// </summary>
[Serializable]
public class LevelData
{
    public int AnimalsAtStart;
    public int BoxesAtStart;
    public int YardGroupAtStart;
    public int HayAtStart;
}
