using UnityEngine;

/// <summary>
/// On the camera rig, the parent of the camera tagged maincamera2, so the messages sent upwards from the camera
/// reach it. While enabled it keeps the camera on its current target.
/// </summary>
public class rotationCam : MonoBehaviour {

    public GameObject hero, introtarget;
    public Vector3 offset = new Vector3(0f, 3f, -6f);
    public float flyheight = 10f;
    private GameObject target;
    private float height;

    void Start () {
        target = hero;
    }

    void Update () {
        transform.position = target.transform.position + offset + Vector3.up * height;
        transform.LookAt(target.transform.position);
    }

    // The intro's target.
    void SetTar () {
        target = introtarget;
        height = 0f;
    }

    // The hero, on foot.
    void SetTar2 () {
        target = hero;
        height = 0f;
    }

    void f_herostart () {
        SetTar2();
    }

    // The hero, from the flying height.
    void SetTar3 () {
        target = hero;
        height = flyheight;
    }

    void f_herofly () {
        SetTar3();
    }

    // Stays on the dead hero.
    void Dead () {
        SetTar2();
    }
}
