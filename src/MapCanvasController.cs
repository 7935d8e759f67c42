using UnityEngine;

/// <summary>
/// On the minimap: puts the hero's mark on the map at the hero's x and z, scale map units to a world unit.
/// </summary>
public class MapCanvasController : MonoBehaviour {

    public GameObject hero;
    public Transform heromark;
    public float scale = 1f;

    void Update () {
        heromark.position = transform.position + new Vector3(hero.transform.position.x, hero.transform.position.z, 0f) * scale;
    }
}
