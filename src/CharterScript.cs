using UnityEngine;

/// <summary>
/// Moves its object along its forward at speed units a second (walkers and cars).
/// </summary>
public class CharterScript : MonoBehaviour {

    public float speed = 2f;

    void Update () {
        transform.position = transform.position + transform.forward * (speed * Time.deltaTime);
    }
}
