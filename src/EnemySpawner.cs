using UnityEngine;

/// <summary>
/// On the lvlStart object: while enabled it spawns its enemy prefab at the spawn points in turn, one every
/// spawntime seconds.
/// </summary>
public class EnemySpawner : MonoBehaviour {

    public GameObject enemy;
    public Transform[] spawnpoints;
    public float spawntime = 3f;
    private float timer;
    private int next;

    void Update () {
        timer -= Time.deltaTime;
        if (timer <= 0) {
            timer = spawntime;
            Instantiate(enemy, spawnpoints[next].position, spawnpoints[next].rotation);
            next = (next + 1) % spawnpoints.Length;
        }
    }
}
