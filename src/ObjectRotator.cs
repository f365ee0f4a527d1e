/*
 * Spins its object each frame about the chosen axes, optionally from a random start angle and
 * direction.
 */
using UnityEngine;

public class ObjectRotator : MonoBehaviour
{
    [SerializeField]
    private bool _randomizeStartRotation = true;
    [SerializeField]
    private float _rotationSpeed;
    [SerializeField]
    private bool _x;
    [SerializeField]
    private bool _y;
    [SerializeField]
    private bool _z;

    private Transform _transform;

    private void OnEnable()
    {
        if (_randomizeStartRotation)
        {
            // Integer Random.Range excludes the max, giving 0 or 1, so each enable may flip
            // direction with even odds.
            _rotationSpeed = Random.Range(0, 2) == 0 ? -_rotationSpeed : _rotationSpeed;
        }
    }

    private void Awake()
    {
        _transform = transform;

        if(_randomizeStartRotation)
            _transform.Rotate(_x ? Random.Range(0, 360) : 0, _y ? Random.Range(0, 360) : 0, _z ? Random.Range(0, 360) : 0);
    }

    private void LateUpdate()
    {
        // Speed times ten is degrees per second, e.g. speed 3 turns 30 degrees per second on each
        // selected axis.
        _transform.Rotate(
            _x ? _rotationSpeed * Time.deltaTime * 10 : 0,
            _y ? _rotationSpeed * Time.deltaTime * 10 : 0,
            _z ? _rotationSpeed * Time.deltaTime * 10 : 0);
    }
}
