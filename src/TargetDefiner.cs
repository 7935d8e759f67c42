using UnityEngine;

/// <summary>
/// While enabled (the laser window of HeroController.B_Fire) it aims the eye lasers at the nearest enemy and
/// takes one point off its life each frame.
/// </summary>
public class TargetDefiner : MonoBehaviour {

    void Update () {
        GameObject target = null;
        foreach (string enemytag in new string[] { "Enemy", "BEnemy" }) {
            foreach (GameObject enemy in GameObject.FindGameObjectsWithTag(enemytag)) {
                if (target == null || Vector3.Distance(enemy.transform.position, transform.position) < Vector3.Distance(target.transform.position, transform.position)) {
                    target = enemy;
                }
            }
        }

        if (target != null) {
            transform.LookAt(target.transform.position);
            target.GetComponent<EnemyController>().enemylifecount--;
        }
    }
}
