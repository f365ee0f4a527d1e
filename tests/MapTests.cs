/*
 * Builds a map scene from level data, steps a frame or two for spawning and reads which item
 * stands at each point under the map controller, then checks the yard's turn on a fence trigger,
 * the yard spawner and how MapComponents is found or made.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Scenes;

public class MapTests
{
    /// <summary>
    /// Every item kind has a nonzero count, so a point may hold any of the four kinds.
    /// </summary>
    static readonly LevelData Mixed = new LevelData { AnimalsAtStart = 30, BoxesAtStart = 20, YardGroupAtStart = 20, HayAtStart = 30 };

    [Fact]
    public void EachPointButThePlayersSpawnsOneItemUnderMapController()
    {
        var scene = Map(Mixed);
        Frames(2);
        // Point 0 is the player's and stays empty.
        Assert.Equal("", At(scene.Map, scene.Points[0].position));
        foreach (var point in scene.Points.Skip(1))
            Assert.Contains(At(scene.Map, point.position), new[] { "Animal(Clone)", "Box(Clone)", "YardGroup(Clone)", "Hay(Clone)" });
    }

    [Fact]
    public void ALevelOfOnlyAnimalsSpawnsOnlyAnimals()
    {
        var scene = Map(new LevelData { AnimalsAtStart = 100 });
        Frames(2);
        Assert.All(scene.Points.Skip(1), point => Assert.Equal("Animal(Clone)", At(scene.Map, point.position)));
    }

    [Fact]
    public void AFenceTurnsTheYardAndMovesItsAnimalsToTheTurnedPoints()
    {
        var scene = Map(Mixed);
        Frames(2);
        Assert.All(scene.Yard.SpawnPoints, point => Assert.Equal("Animal(Clone)", At(scene.Map, point.position)));
        scene.Yard.gameObject.SendMessage("OnTriggerEnter", scene.Fence);
        Assert.Equal(-90, Heading(scene.Yard.transform.parent));
        // After the -90 degree turn the first spawn point sits at (0, 0, 8), and the next assert
        // shows the animals moved with the points.
        Assert.Equal("(0.00, 0.00, 8.00)", scene.Yard.SpawnPoints[0].position.ToString());
        Assert.All(scene.Yard.SpawnPoints, point => Assert.Equal("Animal(Clone)", At(scene.Map, point.position)));
    }

    [Fact]
    public void AnotherTagLeavesTheYardAsItWas()
    {
        var scene = Map(Mixed);
        Frames(2);
        // Only the tag changes, so the same collider is ignored and the heading stays 0.
        scene.Fence.gameObject.tag = "Box";
        scene.Yard.gameObject.SendMessage("OnTriggerEnter", scene.Fence);
        Assert.Equal(0, Heading(scene.Yard.transform.parent));
        Assert.All(scene.Yard.SpawnPoints, point => Assert.Equal("Animal(Clone)", At(scene.Map, point.position)));
    }

    [Fact]
    public void YardSpawnerSpawnsAnAnimalAtItsPosition()
    {
        var scene = Map(Mixed);
        Frames(1);
        Assert.Equal("Animal(Clone)", At(scene.Map, scene.YardSpawner.position));
    }

    [Fact]
    public void MapComponentsFindsOrMakesItselfAndListsThePointsInOrder()
    {
        var scene = Map(Mixed);
        Assert.Same(scene.Components, MapComponents.Instance);
        Assert.Equal(scene.Points, MapComponents.Instance.GetTransformsPoints());
        // After the scene is cleared, the next read of Instance gives an object named
        // MapComponents.
        Engine.Clear();
        Assert.Equal("MapComponents", MapComponents.Instance.gameObject.name);
    }
}
