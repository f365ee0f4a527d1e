/*
 * Plays sprite-frame animations on a UI Image via coroutines, then chains to the next list entry.
 * One state field coordinates runs. A new run asks a looping one to stop. It waits while the state
 * is Stopping, then shows frames at FPS after the delay.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class SpriteAnimation
{
    public string Name;
    public List<Sprite> Frames;
    public float Delay;
    public int FPS = 30;
    public bool Loop = true;
}

public enum AnimationState
{
    InProgress,
    Wait,
    Stopping,
    InLoop
}

public class SpriteAnimationController : MonoBehaviour
{
    private Image thisImage;

    public List<SpriteAnimation> Animations;
    private AnimationState animationState = AnimationState.Wait;

    public bool PlayOnAwake;
    private int nextIndex;

    void Awake()
    {
        thisImage = GetComponent<Image>();

        // OnEnable starts an enabled component; PlayOnAwake starts one that wakes disabled.
        if (PlayOnAwake && !enabled)
        {
            Play();
        }

        for (int i = 0; i < Animations.Count; i++)
        {
            // Unnamed entries take their index as name, e.g. the third becomes "2".
            if (Animations[i].Name == null)
            {
                Animations[i].Name = i.ToString();
            }
        }
    }

    public void Play()
    {
        if (Animations == null) return;

        StartCoroutine(Animating(Animations[0]));
    }

    public void Play(SpriteAnimation spriteAnimation)
    {
        StartCoroutine(Animating(spriteAnimation));
    }

    IEnumerator WaitStopAnimating()
    {
        while (animationState == AnimationState.Stopping)
        {
            yield return null;
        }
    }

    public void StopAnimating()
    {
        if (animationState != AnimationState.Wait)
            animationState = AnimationState.Stopping;
    }

    IEnumerator Animating(SpriteAnimation animation)
    {
        // Only a looping run is asked to stop; its frame loop breaks and sets Wait, releasing the
        // wait below.
        if (animationState == AnimationState.InLoop)
        {
            animationState = AnimationState.Stopping;
        }

        yield return StartCoroutine(WaitStopAnimating());

        animationState = AnimationState.InProgress;

        yield return new WaitForSeconds(animation.Delay);

        if (animation.Loop)
        {
            animationState = AnimationState.InLoop;
        }

        // A non-looping run stays InProgress and passes the frames once; a looping one repeats
        // until set to Stopping.
        do
        {
            foreach (var frame in animation.Frames)
            {
                if (animationState == AnimationState.Stopping)
                    break;

                thisImage.sprite = frame;

                // Each frame lasts 1/FPS seconds, e.g. 30 FPS gives about 0.033 s.
                yield return new WaitForSeconds(1f / animation.FPS);
            }
        } while (animationState == AnimationState.InLoop);

        animationState = AnimationState.Wait;

        // Entries chain in list order; the last one ends the chain.
        if (nextIndex + 1 < Animations.Count)
        {
            nextIndex++;
            Play(Animations[nextIndex]);
        }
    }

    void OnEnable()
    {
        // Starts from nextIndex, not the first entry, so re-enabling continues where the chain
        // reached.
        Play(Animations[nextIndex]);
    }

    void OnDisable()
    {
        // With Wait, a later run starts without asking an old loop to stop.
        animationState = AnimationState.Wait;
    }
}
