/*
 * Checks small helpers one at a time: an animal's pointer, run animation and delayed destroy, a
 * rotator, the sprite animation controller's queue, IdFactory, the cross-scene singleton and the
 * scroll examples. Frame counts at 0.02 s each turn the expected timings into seconds.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Scenes;

public class UtilityTests
{
    [Fact]
    public void AnimalPointerRunAnimationAndDelayedDestroy()
    {
        var (cow, firstCow) = Animals();
        // Hiding the pointer turns off child 1 and leaves the Animator on child 0 with isRun at 0.
        cow.SetActiveCirclePointer(false, 0);
        Assert.False(cow.transform.GetChild(1).gameObject.activeSelf);
        Assert.Equal(0, cow.transform.GetChild(0).GetComponent<Animator>().GetInteger("isRun"));
        firstCow.EnableAnimationOnFirstCow();
        Assert.Equal(1, firstCow.transform.GetChild(0).GetComponent<Animator>().GetInteger("isRun"));

        cow.DelayedRotationAndDestroy();
        // 245 frames is 4.9 s, when the cow is turned but alive; 10 frames more, 5.1 s, and it is
        // destroyed.
        Frames(245);
        Assert.False(cow == null);
        Assert.NotEqual(Quaternion.identity, cow.transform.rotation);
        Frames(10);
        Assert.True(cow == null);
    }

    [Fact]
    public void RotatorTurnsOnlyAboutItsChosenAxisAtTenTimesItsSpeed()
    {
        var rotator = Rotator();
        Frames(25);
        // 30 degrees after 25 frames, or 0.5 s, is a turn of 60 degrees per second.
        Assert.Equal(30, Heading(rotator.transform));
        // Up still maps to up, so no part of the turn is about x or z.
        Assert.Equal(Vector3.up.ToString(), (rotator.transform.rotation * Vector3.up).ToString());
    }

    [Fact]
    public void ALoopPlaysUntilStoppedThenTheNextAnimationFollows()
    {
        var image = Sprites(Animation("Idle", true, "idle0", "idle1"), Animation("Jump", false, "jump0"));
        // Select is lazy: the frames run only when string.Join reads shown, five per sample and in
        // order.
        var shown = Enumerable.Range(0, 12).Select(i =>
        {
            Frames(5);
            if (i == 5)
                image.GetComponent<SpriteAnimationController>().StopAnimating();
            return image.sprite.name;
        });
        // Stopped after the sixth sample's frames, the loop still shows idle1 then and once more;
        // Jump then holds jump0 because it does not loop.
        Assert.Equal("idle0 idle1 idle0 idle1 idle0 idle1 idle1 jump0 jump0 jump0 jump0 jump0", string.Join(" ", shown));
    }

    [Fact]
    public void AnAnimationThatDoesNotLoopChainsTheNextOnceAndAStopWithNothingRunningIsIgnored()
    {
        var image = Sprites(Animation("Jump", false, "jump0"), Animation("Land", false, "land0"), Animation("Rest", false, "rest0"));
        var shown = new[] { 10, 10, 20 }.Select(frames =>
        {
            Frames(frames);
            return image.sprite.name;
        });
        Assert.Equal("jump0 land0 rest0", string.Join(" ", shown));

        var controller = image.GetComponent<SpriteAnimationController>();
        // Nothing is left to play after Rest, so this stop does nothing and the next Play still
        // starts.
        controller.StopAnimating();
        controller.Play(Animation("Again", false, "again0"));
        Frames(10);
        Assert.Equal("again0", image.sprite.name);
    }

    [Fact]
    public void NextIdCountsFromOne()
    {
        // Array items are evaluated left to right, so the three reads come in call order.
        Assert.Equal(new[] { 1, 2, 3 }, new[] { IdFactory.NextId, IdFactory.NextId, IdFactory.NextId });
    }

    [Fact]
    public void RandomStringIsEightGlyphsAndNeverTheSameTwiceInARow()
    {
        string previous = IdFactory.RandomString;
        for (int i = 0; i < 100; i++)
        {
            string next = IdFactory.RandomString;
            Assert.Matches("^[A-Z0-9]{8}$", next);
            Assert.NotEqual(previous, next);
            previous = next;
        }
    }

    [Fact]
    public void CrossSceneSingletonIsCreatedOnceAndKeptAcrossSceneLoads()
    {
        var level = CrossSceneSingelton<LevelController>.Instance;
        Assert.Equal("(singleton) LevelController", level.gameObject.name);
        Engine.Clear();
        Assert.Same(level, CrossSceneSingelton<LevelController>.Instance);
    }

    public class Probe : CrossSceneSingelton<Probe> { }

    [Fact]
    public void CrossSceneSingletonFindsTheScenesObjectAndMakesOneAfterASceneLoadDestroysIt()
    {
        Engine.Clear();
        var probe = new GameObject("Probe", typeof(Probe)).GetComponent<Probe>();
        Assert.Same(probe, Probe.Instance);
        Engine.Clear();
        // A nested type's full name joins the outer and inner names with a plus sign.
        Assert.Equal("(singleton) UtilityTests+Probe", Probe.Instance.gameObject.name);
    }

    [Fact]
    public void ScrollExamplesShowTwentyCells()
    {
        var expected = Enumerable.Range(0, 20).Select(i => "Cell " + i);
        foreach (var (scene, scrollView) in ScrollExamples)
        {
            var content = Scroll(scene, scrollView);
            Engine.Frame();
            Assert.Equal(expected, Cells(content));
        }
    }
}
