/*
 * Hooks a click listener onto the Button on the same object. Each click spawns a text particle at
 * the world origin, gives it a random word from _words, plays it, and schedules its removal.
 */
using UnityEngine;
using UnityEngine.UI;
public class InstanceParticle : MonoBehaviour
{
    [SerializeField]
    private GameObject _particlePrefab;
    private Button _thisBtn;
    [SerializeField]
    private string[] _words = new string[]
    {
                "Thanks",
        "Cool",
        "Nice",
        "Ok"
    };
    private void Awake()
    {
        _thisBtn = GetComponent<Button>();
        _thisBtn.onClick.AddListener(InstaceParticle);
    }

    void InstaceParticle()
    {
        TextParticle tp = Instantiate(_particlePrefab).GetComponent<TextParticle>();
        tp.transform.position = Vector3.zero;
        tp.transform.localRotation = Quaternion.identity;
        // Random.Range with ints never returns the upper bound, so with the four default words the
        // index is 0 to 3. An empty array makes Range(0, 0) return 0 and the lookup then throws.
        string text = _words[Random.Range(0, _words.Length)];
        tp.SetText(text);
        tp.Play();

        // destry the particle when it's done
        Destroy(tp.gameObject, tp.ParticleSystem.main.startLifetime.constantMax);
    }
}
