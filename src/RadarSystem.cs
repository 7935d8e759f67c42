using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// On the hero: shows how many enemies are within range.
/// </summary>
public class RadarSystem : MonoBehaviour {

    public Text radartext;
    public float range = 30f;

    void Update () {
        int count = 0;
        foreach (string enemytag in new string[] { "Enemy", "BEnemy" }) {
            foreach (GameObject enemy in GameObject.FindGameObjectsWithTag(enemytag)) {
                if (Vector3.Distance(enemy.transform.position, transform.position) <= range) {
                    count++;
                }
            }
        }
        radartext.text = count.ToString();
    }
}
