/*
 * An empty component; the UI scene puts one on its Player object.
 */
using UnityEngine;

public class Player : MonoBehaviour
{
}
