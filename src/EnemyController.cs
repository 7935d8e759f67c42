using UnityEngine;
using UnityEngine.AI;

/// <summary>
/// Runs at the hero and attacks in reach. At 0 life it counts one kill, plays death, leaves its Enemy or
/// BEnemy tag so it is counted once and no longer fought, and is destroyed a few seconds later.
/// </summary>
public class EnemyController : MonoBehaviour {

    public int enemylifecount = 3;
    public GameObject bloodparticles;
    private NavMeshAgent agent;
    private Animator animator;

    void Start () {
        agent = GetComponent<NavMeshAgent>();
        animator = GetComponent<Animator>();
    }

    void Update () {
        if (enemylifecount <= 0) {
            HeroController.KilledEnemyCount++;
            animator.Play("death");
            gameObject.tag = "Untagged";
            agent.enabled = false;
            enabled = false;
            Destroy(gameObject, 3f);
            return;
        }

        // Once the hero is dead it is tagged playerdead, and the enemies stop.
        GameObject player = GameObject.FindWithTag("Player");
        if (player == null) {
            return;
        }

        if (Vector3.Distance(transform.position, player.transform.position) <= agent.stoppingDistance) {
            animator.SetBool("isRunning", false);
            if (!animator.GetCurrentAnimatorStateInfo(0).IsName("attack")) {
                animator.Play("attack");
            }
        } else {
            animator.SetBool("isRunning", true);
            animator.Play("run");
            agent.SetDestination(player.transform.position);
        }
    }
}
