/*
 * Counts hits that come in quick succession. Once _paintedToEffect hits land with no gap longer
 * than _timeToReset seconds, it spawns a text particle at the latest hit showing a random word.
 * Each hit restarts a coroutine timer, and when the timer runs out it only sets a flag. The
 * counter itself is cleared on the next hit.
 */
using System.Collections;
using UnityEngine;
public class TextEffectController : MonoBehaviour
{
    [SerializeField]
    private GameObject _textParticlePrefab;
    [SerializeField]
    private float _timeToReset = 0.8f;
    private IEnumerator _resetTimerCoroutine;
    private bool _reset;
    private int _paintedByTimeCount;
    [SerializeField]
    private int _paintedToEffect = 3;
    [SerializeField]
    private string[] _words = new string[]
    {
        "Cool",
        "Nice",
        "Fantastic",
        "Awesome",
        "Good",
        "Keep going"
    };

    public void OnHit(Vector3 hitPosition)
    {
        // With the defaults of 0.8 s and 3: hits at 0, 0.5 and 1.0 s trigger the effect. A hit at
        // 2.0 s finds _reset already set and starts counting again from one.
        if (_reset)
        {
            _paintedByTimeCount = 0;
        }
        _reset = false;
        _paintedByTimeCount++;
        StartResetTimer(_timeToReset);

        if (_paintedByTimeCount >= _paintedToEffect)
        {
            PlayTextParticle(hitPosition);
            _paintedByTimeCount = 0;
        }
    }

    private void StartResetTimer(float time)
    {
        // Stopping the previous timer keeps an older coroutine from setting _reset while hits are
        // still coming in quickly.
        if (_resetTimerCoroutine != null)
        {
            StopCoroutine(_resetTimerCoroutine);
        }

        _resetTimerCoroutine = ResetTimer(time);
        StartCoroutine(_resetTimerCoroutine);
    }

    IEnumerator ResetTimer(float time)
    {
        yield return new WaitForSeconds(time);
        _reset = true;
    }


    public void PlayTextParticle(Vector3 pos)
    {
        TextParticle tp = Instantiate(_textParticlePrefab).GetComponent<TextParticle>();
        // Moves the spawn point 0.2 units along negative z from the hit position.
        tp.transform.position = pos + Vector3.back * 0.2f;
        tp.gameObject.SetActive(true);

        tp.Play(_words);
    }
}
