/*
 * Keeps one static destination count, shared through the class itself.
 */
using UnityEngine;

public class CarController : MonoBehaviour {

    public static int destinationcount;
}
