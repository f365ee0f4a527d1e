/*
 * Links the particle system on this object to a child TextCamera, whose render texture becomes the
 * particle material, so the particles show rendered text. Awake must run before any Play or
 * SetText call. Each Play overload may set the text first, then starts the system. After
 * startLifetimeMultiplier seconds it destroys the object if DestroyAfterPlay is true.
 */
using System.Collections;
using UnityEngine;
public class TextParticle : MonoBehaviour
{
    private Material _material;
    public TextCamera TextCamera { get; private set; }
    public ParticleSystem ParticleSystem { get; private set; }
    public bool DestroyAfterPlay = true;

    private void Awake()
    {
        TextCamera = transform.GetComponentInChildren<TextCamera>();
        ParticleSystem = GetComponent<ParticleSystem>();
        // Reading Renderer.material makes a per-instance copy, so each spawned particle gets its
        // own text texture and the shared material stays as it was.
        _material = ParticleSystem.GetComponent<Renderer>().material;
        TextCamera.Init(_material);
    }

    public void Play(string text)
    {
        TextCamera.SetText(text);
        StartCoroutine(PlayParticle(ParticleSystem));
    }

    public void Play(string[] texts)
    {
        TextCamera.SetText(texts[Random.Range(0, texts.Length)]);
        StartCoroutine(PlayParticle(ParticleSystem));
    }

    public void Play()
    {
        StartCoroutine(PlayParticle(ParticleSystem));
    }

    IEnumerator PlayParticle(ParticleSystem par)
    {
        par.Play();

        yield return new WaitForSeconds(par.main.startLifetimeMultiplier);
        if (DestroyAfterPlay)
        {
            Destroy(par.gameObject);
        }
    }

    public void SetText(string text)
    {
        TextCamera.SetText(text);
    }
}
