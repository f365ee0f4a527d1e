/*
 * Drives the praise effect through hits at one point and a button click, with set frame gaps
 * between them, and follows each text particle until it compares equal to null once destroyed.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Scenes;

public class EffectTests
{
    static readonly string[] PraiseWords = { "Cool", "Nice", "Fantastic", "Awesome", "Good", "Keep going" };

    static void Hit(EffectsScene scene, int framesAfter)
    {
        scene.Praise.OnHit(new Vector3(1, 0, 2));
        Frames(framesAfter);
    }

    [Fact]
    public void ThreeQuickHitsSpawnAPraiseWordThatEndsAfterItsLifetime()
    {
        var scene = Effects();
        Hit(scene, 10);
        Hit(scene, 10);
        Assert.Null(Object.FindObjectOfType<TextParticle>());
        Hit(scene, 10);
        var particle = Object.FindObjectOfType<TextParticle>();
        // The particle stands 0.2 nearer on z than the hit at (1, 0, 2): 2 minus 0.2 gives 1.80.
        Assert.Equal("(1.00, 0.00, 1.80)", particle.transform.position.ToString());
        Assert.Contains(particle.TextCamera.Text.text, PraiseWords);
        var texture = particle.TextCamera.RenderTexture;
        Frames(40);
        Assert.True(particle == null);
        // The render texture goes one frame after the particle, so this extra frame must come
        // before its check.
        Engine.Frame();
        Assert.True(texture == null);
    }

    [Fact]
    public void ASlowHitStartsTheCountAgain()
    {
        var scene = Effects();
        Hit(scene, 10);
        // The 50 frames after the second hit reset the count, so hits three to five make the next
        // trio.
        Hit(scene, 50);
        Hit(scene, 10);
        Hit(scene, 10);
        Assert.Null(Object.FindObjectOfType<TextParticle>());
        Hit(scene, 1);
        Assert.Single(Object.FindObjectsOfType(typeof(TextParticle)));
    }

    [Fact]
    public void AClickSpawnsAWordAtTheOriginThatEndsAfterItsLifetime()
    {
        var scene = Effects();
        scene.Button.onClick.Invoke();
        var particle = Object.FindObjectOfType<TextParticle>();
        Assert.Equal(Vector3.zero.ToString(), particle.transform.position.ToString());
        Assert.Contains(particle.TextCamera.Text.text, new[] { "Thanks", "Cool", "Nice", "Ok" });
        // Alive after 49 frames and gone on the 50th: a one-second lifetime at 0.02 s a frame.
        Frames(49);
        Assert.False(particle == null);
        Engine.Frame();
        Assert.True(particle == null);
    }
}
