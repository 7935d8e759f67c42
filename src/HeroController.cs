/*
 * Drives the player hero in a brawler level. Each frame it compares the static kill counter with a
 * threshold picked by the loaded scene's build index to decide when the level is won. It also
 * rescans objects tagged "Enemy" and "BEnemy", drains herohealth for each one attacking within its
 * NavMeshAgent stopping distance, and kills the hero once herohealth reports the life is gone. The
 * punch, kick and Fly methods turn the hero toward nearby enemies, enable limb hitboxes and play
 * sounds, while the collision callbacks damage enemies, push loose objects, collect cash and end
 * flight on landing. Shared progress lives in static fields that Start resets, and timed steps run
 * as coroutines started by name.
 */
using DG.Tweening;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class HeroController : MonoBehaviour
{
    public GameObject player;
    private Animator animator;
    /// <summary>
    /// Every object tagged "Enemy", refilled by a tag search in each Update after the win checks;
    /// the attack methods read whatever the last Update stored, so they rely on Update having run
    /// at least once.
    /// </summary>
    private GameObject[] enemies;
    /// <summary>
    /// Same as enemies for objects tagged "BEnemy"; every loop here handles this array after
    /// enemies, so a match in it has the last say on the hero's facing.
    /// </summary>
    private GameObject[] benemies;

    /// <summary>
    /// Limb hitboxes. Each punch or kick method enables the CapsuleCollider of the limb it uses and
    /// disables the other three, Fly enables all four, and nothing in this class disables them
    /// again until the next of those methods runs.
    /// </summary>
    public GameObject rightpunch, leftpunch, rightkick, leftkick;
    public Text KilledEnemies, CashEarned, BombMessage;
    /// <summary>
    /// Static, so they keep their values across scene loads and other scripts can read them; Start
    /// zeroes both, Update writes them into KilledEnemies and CashEarned, and TotalCash grows by
    /// 100 per cash pickup.
    /// </summary>
    public static int KilledEnemyCount, TotalCash;
    public AudioClip punchsound, hitsound, cashcollection;
    public GameObject btns, pasuebtn, joysticks, cashbar, helijoy1, helijoy2, helibtn;
    public GameObject bloodparticles,particlepositionpunch1, particlepositionpunch2,particlepositionkick1, particlepositionkick2;
    public GameObject currentparticles,currentparticles2;
    public GameObject raycube;

    public List<GameObject> cars = new List<GameObject>();
    public GameObject gunpick;
    public GameObject gunleft;
    public GameObject gundestination;
    public GameObject  gunposition;
    public GameObject cashdestination;
    public static bool gunwalk;
    public static bool helionground;

    public GameObject deadgunman;
    public GameObject destinationpoint;
    public GameObject destinationpoint2;
    public GameObject destinationpoint3;
    public GameObject newhummer;
    public GameObject newperson;
    private Ray ray;
    public string carname;
    private Vector3 frontoffSets;
    private RaycastHit hit;
    public GameObject redcar,greencar,redracercar,yellowcar,hummercar,whitecar,ambulance,policecar1;
    public GameObject redcardummy,greencardummy,redracercardummy,yellowcardummy,hummercardummy,whitecardummy,ambulancedummy,policecar1dummy;
    public GameObject vehicle,carcamera,carcontrols,secondplayerdummy,dummycarnew,dummyredcar, dummyredcarlvlcomplete;
    
    public static int carcount, vehicletaken;
    public int gunmanlife;
    /// <summary>
    /// Static flags reset in Start. iseyeslaser is true during the one-second eye laser burst,
    /// isBomb turns true on touching a "chair", and isBombmessage turns true three seconds after
    /// the first such touch.
    /// </summary>
    public static bool ispointing, iseyeslaser, isHoldWalk,isBomb,isBombmessage;
    public GameObject newhelicopterdummy;
    public static bool islevelcomplete;
    public GameObject[] gunenemy;
    public GameObject EyeLasers;
    public GameObject plane;
    /// <summary>
    /// Toggle counter for CamChange, holding 0 or 1 between calls.
    /// </summary>
    public static int camchangecount;

    /// <summary>
    /// True from Fly_Girl until OnControllerColliderHit meets a "ground" collider; it keeps the
    /// landing logic from running while the hero simply walks on ground.
    /// </summary>
    public static bool isFlying;
    /// <summary>
    /// Set true by every punch, kick, laser and flight method and set back to false only in Start,
    /// as far as this class goes.
    /// </summary>
    public static bool aniControl = false;
    // Use this for initialization
    void Start()
    {
         // Static fields keep their values when a new scene loads, so every shared counter and
         // flag is reset here and each level starts with zeroed counters and no completion
         // pending.
         isBombmessage = false;
        isHoldWalk = false;
        camchangecount = 0;
        iseyeslaser = false;
        ispointing = true;
        helionground = false;
        gunwalk = false;
        KilledEnemyCount = 0;
        TotalCash = 0;
        carcount = 0;
        vehicletaken = 0;
        aniControl = false;

        animator = GetComponent<Animator>();
        islevelcomplete = false;
        isBomb = false;

        isFlying = false;
    }

    // Update is called once per frame
    void Update()
    {

        // Each block below checks the kill count every frame and starts LevelComplete on every
        // frame it holds; only the first copy runs on, as it sets islevelcomplete.
        // Thresholds by scene index: 3 needs 10 kills, 4 needs 15, 5 needs 20, 6 to 8 need 25, 9
        // to 11 need 30, 12 to 14 need 35, and 15 to 17 need 40. Any other scene index never
        // completes through this path.
        if(Application.loadedLevel == 3)
        {
            if(KilledEnemyCount>=10)
            {
                // The hero is moved from the hit reaction to idle on every frame the threshold
                // holds, ahead of LevelComplete hiding the controls.
                transform.GetComponent<Animator>().SetBool("isReact", false);
                transform.GetComponent<Animator>().SetBool("isidle", true);
                StartCoroutine("LevelComplete");
            }
        }

        if (Application.loadedLevel == 4)
        {
            if (KilledEnemyCount >= 15)
            {
                transform.GetComponent<Animator>().SetBool("isReact", false);
                transform.GetComponent<Animator>().SetBool("isidle", true);
                StartCoroutine("LevelComplete");
            }
        }

        if (Application.loadedLevel == 5)
        {
            if (KilledEnemyCount >= 20)
            {
                transform.GetComponent<Animator>().SetBool("isReact", false);
                transform.GetComponent<Animator>().SetBool("isidle", true);
                StartCoroutine("LevelComplete");
            }
        }

        if (Application.loadedLevel == 6)
        {
            if (KilledEnemyCount >= 25)
            {
                transform.GetComponent<Animator>().SetBool("isReact", false);
                transform.GetComponent<Animator>().SetBool("isidle", true);
                StartCoroutine("LevelComplete");
            }
        }

        if (Application.loadedLevel == 7)
        {
            if (KilledEnemyCount >= 25)
            {
                transform.GetComponent<Animator>().SetBool("isReact", false);
                transform.GetComponent<Animator>().SetBool("isidle", true);
                StartCoroutine("LevelComplete");
            }
        }
        if (Application.loadedLevel == 8)
        {
            if (KilledEnemyCount >= 25)
            {
                transform.GetComponent<Animator>().SetBool("isReact", false);
                transform.GetComponent<Animator>().SetBool("isidle", true);
                StartCoroutine("LevelComplete");
            }
        }

        if (Application.loadedLevel == 9)
        {
            if (KilledEnemyCount >= 30)
            {
                transform.GetComponent<Animator>().SetBool("isReact", false);
                transform.GetComponent<Animator>().SetBool("isidle", true);
                StartCoroutine("LevelComplete");
            }
        }

        if (Application.loadedLevel == 10)
        {
            if (KilledEnemyCount >= 30)
            {
                transform.GetComponent<Animator>().SetBool("isReact", false);
                transform.GetComponent<Animator>().SetBool("isidle", true);
                StartCoroutine("LevelComplete");
            }
        }

        if (Application.loadedLevel == 11)
        {
            if (KilledEnemyCount >= 30)
            {
                transform.GetComponent<Animator>().SetBool("isReact", false);
                transform.GetComponent<Animator>().SetBool("isidle", true);
                StartCoroutine("LevelComplete");
            }
        }

        if (Application.loadedLevel == 12 || Application.loadedLevel == 13 || Application.loadedLevel == 14)
        {
            if (KilledEnemyCount >= 35)
            {
                transform.GetComponent<Animator>().SetBool("isReact", false);
                transform.GetComponent<Animator>().SetBool("isidle", true);
                StartCoroutine("LevelComplete");
            }
        }

        if (Application.loadedLevel == 15 || Application.loadedLevel == 16 || Application.loadedLevel == 17)
        {
            if (KilledEnemyCount >= 40)
            {
                transform.GetComponent<Animator>().SetBool("isReact", false);
                transform.GetComponent<Animator>().SetBool("isidle", true);
                StartCoroutine("LevelComplete");
            }
        }

        // The counters are copied into the UI every frame, so changes made by other scripts show
        // up without any extra call.
        KilledEnemies.text = KilledEnemyCount.ToString();
        CashEarned.text = TotalCash.ToString();

        // The tag search runs every frame, so enemies spawned since the last frame are included
        // and destroyed ones drop out.
        enemies = GameObject.FindGameObjectsWithTag("Enemy");
        benemies = GameObject.FindGameObjectsWithTag("BEnemy");

        foreach (GameObject enemy in enemies)
        {
            // Damage needs two things at once: the enemy is within its own NavMeshAgent stopping
            // distance, and its Animator's base layer is in a state named attack. Each such enemy
            // drains 0.005 per second from herohealth.lifecount; at 60 frames per second one frame
            // removes about 0.005 × 0.0167 ≈ 0.00008, and two attackers together drain 0.01 per
            // second.
            if (Vector3.Distance(enemy.transform.position, transform.position) <= enemy.GetComponent<NavMeshAgent>().stoppingDistance)
            {
                if (enemy.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("attack"))
                {
                    if (enemy != null)
                    {
                        print("Print React");
                        transform.GetComponent<Animator>().SetBool("isReact", true);
                        transform.GetComponent<Animator>().SetBool("isidle", false);
                        GameObject.FindWithTag("MainCamera").GetComponent<herohealth>().lifecount = GameObject.FindWithTag("MainCamera").GetComponent<herohealth>().lifecount - (0.005f * Time.deltaTime);
                        // Turns on the AudioSource of the attacker's child at index 1; nothing in
                        // this class turns it off again.
                        enemy.transform.GetChild(1).GetComponent<AudioSource>().enabled = true;
                        transform.GetComponent<Animator>().SetBool("isidle", false);
                        enemy.GetComponent<Animator>().SetBool("isRunning", false);
                    }
                }
            }

            // Death needs the lifecount to be used up and the lifeEnd flag on herohealth to be
            // set, plus this enemy currently playing attack. The enemy does not have to be in
            // range here, so any attacking enemy on the map can trigger it.
            if (GameObject.FindWithTag("MainCamera").GetComponent<herohealth>().lifecount <= 0)
            {
                if (enemy.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("attack") && herohealth.lifeEnd == true)
                {
                    // Death retags the hero "playerdead", sets isDead, switches off the capsule
                    // collider and the CharacterController, and hides the LineRenderer on child 4.
                    // The attacker is dropped back to idle with its attack, run and walk flags
                    // cleared; this repeats on every frame the condition holds, once for each
                    // attacking enemy.
                    gameObject.tag = "playerdead";
                    transform.GetComponent<Animator>().SetBool("isDead", true);

                    transform.GetComponent<Animator>().SetBool("isReact", false);
                    transform.GetComponent<Animator>().SetBool("isidle", false);
                    GetComponent<CapsuleCollider>().enabled = false;
                    GetComponent<CharacterController>().enabled = false;
                    transform.GetChild(4).gameObject.GetComponent<LineRenderer>().enabled = false;

                    enemy.GetComponent<Animator>().Play("idle");
                    enemy.GetComponent<Animator>().SetBool("isAttack1", false);
                    enemy.GetComponent<Animator>().SetBool("isRunning", false);
                    enemy.GetComponent<Animator>().SetBool("isWalking", false);
                }
            }
        }

        // Same damage and death handling for "BEnemy" objects; with attackers of both tags in
        // range, the drain from both loops adds up.
        foreach (GameObject benemy in benemies)
        {
            if (Vector3.Distance(benemy.transform.position, transform.position) <= benemy.GetComponent<NavMeshAgent>().stoppingDistance)
            {
                if (benemy.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("attack"))
                {
                    if (benemy != null)
                    {
                        print("Print React");
                        transform.GetComponent<Animator>().SetBool("isReact", true);
                        transform.GetComponent<Animator>().SetBool("isidle", false);
                        GameObject.FindWithTag("MainCamera").GetComponent<herohealth>().lifecount = GameObject.FindWithTag("MainCamera").GetComponent<herohealth>().lifecount - (0.005f * Time.deltaTime);
                        benemy.transform.GetChild(1).GetComponent<AudioSource>().enabled = true;
                        transform.GetComponent<Animator>().SetBool("isidle", false);
                        benemy.GetComponent<Animator>().SetBool("isRunning", false);
                    }
                }
            }

            if (GameObject.FindWithTag("MainCamera").GetComponent<herohealth>().lifecount <= 0)
            {
                if (benemy.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("attack") && herohealth.lifeEnd == true)
                {
                    gameObject.tag = "playerdead";
                    transform.GetComponent<Animator>().SetBool("isDead", true);

                    transform.GetComponent<Animator>().SetBool("isReact", false);
                    transform.GetComponent<Animator>().SetBool("isidle", false);
                    GetComponent<CapsuleCollider>().enabled = false;
                    GetComponent<CharacterController>().enabled = false;
                    transform.GetChild(4).gameObject.GetComponent<LineRenderer>().enabled = false;

                    benemy.GetComponent<Animator>().Play("idle");
                    benemy.GetComponent<Animator>().SetBool("isAttack1", false);
                    benemy.GetComponent<Animator>().SetBool("isRunning", false);
                    benemy.GetComponent<Animator>().SetBool("isWalking", false);
                }
            }
        }

    }

    /// <summary>
    /// Right punch: plays the punch state directly, clears the hit reaction, and turns the hero
    /// toward each in-range enemy in turn, so the last one found decides the final facing. The look
    /// point is lowered 0.03 units, tilting the hero slightly down toward it. Only the right punch
    /// hitbox is armed.
    /// </summary>
    private void punchBtn()
    {
        aniControl = true;
        transform.GetComponent<Animator>().Play("punch");
        transform.GetComponent<Animator>().SetBool("isReact", false);

        foreach (GameObject enemy in enemies)
        {
            if (Vector3.Distance(enemy.transform.position, transform.position) <= enemy.GetComponent<NavMeshAgent>().stoppingDistance)
            {
                if (enemy != null)
                {
                    transform.LookAt(new Vector3(enemy.transform.position.x, enemy.transform.position.y - 0.03f, enemy.transform.position.z));
                    print("My name");
                }
            }
        }

        foreach (GameObject benemy in benemies)
        {
            if (Vector3.Distance(benemy.transform.position, transform.position) <= benemy.GetComponent<NavMeshAgent>().stoppingDistance)
            {
                if (benemy != null)
                {
                    transform.LookAt(new Vector3(benemy.transform.position.x, benemy.transform.position.y - 0.03f, benemy.transform.position.z));
                    print("My name");
                }
            }
        }

        leftpunch.GetComponent<CapsuleCollider>().enabled = false;
        rightpunch.GetComponent<CapsuleCollider>().enabled = true;
        rightkick.GetComponent<CapsuleCollider>().enabled = false;
        leftkick.GetComponent<CapsuleCollider>().enabled = false;

        rightpunch.GetComponent<AudioSource>().PlayOneShot(punchsound);
    }

    /// <summary>
    /// Left punch using the attack1 state; facing works as in punchBtn, and only the left punch
    /// hitbox is armed, with the punch sound played from it.
    /// </summary>
    private void punchBtn2()
    {
        aniControl = true;
        transform.GetComponent<Animator>().Play("attack1");
        transform.GetComponent<Animator>().SetBool("isReact", false);

        foreach (GameObject enemy in enemies)
        {
            if (Vector3.Distance(enemy.transform.position, transform.position) <= enemy.GetComponent<NavMeshAgent>().stoppingDistance)
            {
                if (enemy != null)
                {
                    transform.LookAt(new Vector3(enemy.transform.position.x, enemy.transform.position.y - 0.03f, enemy.transform.position.z));
                   
                }
            }
        }

        foreach (GameObject benemy in benemies)
        {
            if (Vector3.Distance(benemy.transform.position, transform.position) <= benemy.GetComponent<NavMeshAgent>().stoppingDistance)
            {
                if (benemy != null)
                {
                    transform.LookAt(new Vector3(benemy.transform.position.x, benemy.transform.position.y - 0.03f, benemy.transform.position.z));
                    
                }
            }
        }

        leftpunch.GetComponent<CapsuleCollider>().enabled = true;
        rightpunch.GetComponent<CapsuleCollider>().enabled = false;

        rightkick.GetComponent<CapsuleCollider>().enabled = false;

        leftpunch.GetComponent<AudioSource>().PlayOneShot(punchsound);
        leftkick.GetComponent<CapsuleCollider>().enabled = false;
    }

    /// <summary>
    /// Right kick using the attack2 state; facing works as in punchBtn and only the right kick
    /// hitbox is armed.
    /// </summary>
    private void kickBtn()
    {
        aniControl = true;
        transform.GetComponent<Animator>().Play("attack2");
        transform.GetComponent<Animator>().SetBool("isReact", false);

        foreach (GameObject enemy in enemies)
        {
            if (Vector3.Distance(enemy.transform.position, transform.position) <= enemy.GetComponent<NavMeshAgent>().stoppingDistance)
            {
                if (enemy != null)
                {
                    transform.LookAt(new Vector3(enemy.transform.position.x, enemy.transform.position.y - 0.03f, enemy.transform.position.z));
                }
            }
        }

        foreach (GameObject benemy in benemies)
        {
            if (Vector3.Distance(benemy.transform.position, transform.position) <= benemy.GetComponent<NavMeshAgent>().stoppingDistance)
            {
                if (benemy != null)
                {
                    transform.LookAt(new Vector3(benemy.transform.position.x, benemy.transform.position.y - 0.03f, benemy.transform.position.z));
                }
            }
        }

        leftpunch.GetComponent<CapsuleCollider>().enabled = false;
        rightpunch.GetComponent<CapsuleCollider>().enabled = false;

        rightkick.GetComponent<CapsuleCollider>().enabled = true;
        rightkick.GetComponent<AudioSource>().PlayOneShot(punchsound);

        leftkick.GetComponent<CapsuleCollider>().enabled = false;
    }

    /// <summary>
    /// Left kick using the attack4 state; only the left kick hitbox is armed, and it plays the
    /// punch sound.
    /// </summary>
    private void kickBtn2()
    {
        aniControl = true;
        transform.GetComponent<Animator>().Play("attack4");
        transform.GetComponent<Animator>().SetBool("isReact", false);

        foreach (GameObject enemy in enemies)
        {
            if (Vector3.Distance(enemy.transform.position, transform.position) <= enemy.GetComponent<NavMeshAgent>().stoppingDistance)
            {
                if (enemy != null)
                {
                    transform.LookAt(new Vector3(enemy.transform.position.x, enemy.transform.position.y - 0.03f, enemy.transform.position.z));
                }
            }
        }

        foreach (GameObject benemy in benemies)
        {
            if (Vector3.Distance(benemy.transform.position, transform.position) <= benemy.GetComponent<NavMeshAgent>().stoppingDistance)
            {
                if (benemy != null)
                {
                    transform.LookAt(new Vector3(benemy.transform.position.x, benemy.transform.position.y - 0.03f, benemy.transform.position.z));
                }
            }
        }

        leftpunch.GetComponent<CapsuleCollider>().enabled = false;
        rightpunch.GetComponent<CapsuleCollider>().enabled = false;

        rightkick.GetComponent<CapsuleCollider>().enabled = false;
        leftkick.GetComponent<CapsuleCollider>().enabled = true;
        leftkick.GetComponent<AudioSource>().PlayOneShot(punchsound);

    }

    /// <summary>
    /// Eye laser burst: the hero plays idle while TargetDefiner and the line renderers on
    /// EyeLasers' first two children are enabled, and Laseroff undoes them one second later. Each
    /// call starts its own timer, so a burst ends one second after the earliest call whose timer is
    /// still running.
    /// </summary>
    private void B_Fire()
    {
        aniControl = true;
        iseyeslaser = true;
        transform.GetComponent<Animator>().Play("idle");
        EyeLasers.GetComponent<TargetDefiner>().enabled = true;
        EyeLasers.transform.GetChild(0).gameObject.GetComponent<LineRenderer>().enabled = true;
        EyeLasers.transform.GetChild(1).gameObject.GetComponent<LineRenderer>().enabled = true;

        StartCoroutine("Laseroff");
    }

    /// <summary>
    /// Plays Fly, faces nearby enemies as the punches do, and arms all four limb hitboxes at once.
    /// It does not set isFlying, so the landing logic in OnControllerColliderHit never applies to
    /// it.
    /// </summary>
    private void Fly()
    {
        aniControl = true;
        transform.GetComponent<Animator>().Play("Fly");

        // Only the even scene indexes 4 to 18 change the camera here; SendMessageUpwards calls
        // SetTar3 on the object tagged maincamera2 and on each of its parents.
        if (Application.loadedLevel == 4 || Application.loadedLevel == 6 || Application.loadedLevel == 8 || Application.loadedLevel == 10 || Application.loadedLevel == 12 || Application.loadedLevel == 14 || Application.loadedLevel == 16 || Application.loadedLevel == 18)
        {
            GameObject.FindWithTag("maincamera2").SendMessageUpwards("SetTar3");
        }

        foreach (GameObject enemy in enemies)
        {
            if (Vector3.Distance(enemy.transform.position, transform.position) <= enemy.GetComponent<NavMeshAgent>().stoppingDistance)
            {
                if (enemy != null)
                {
                    transform.LookAt(new Vector3(enemy.transform.position.x, enemy.transform.position.y - 0.03f, enemy.transform.position.z));
                }
            }
        }

        foreach (GameObject benemy in benemies)
        {
            if (Vector3.Distance(benemy.transform.position, transform.position) <= benemy.GetComponent<NavMeshAgent>().stoppingDistance)
            {
                if (benemy != null)
                {
                    transform.LookAt(new Vector3(benemy.transform.position.x, benemy.transform.position.y - 0.03f, benemy.transform.position.z));
                }
            }
        }

        leftpunch.GetComponent<CapsuleCollider>().enabled = true;
        rightpunch.GetComponent<CapsuleCollider>().enabled = true;
        rightkick.GetComponent<CapsuleCollider>().enabled = true;
        leftkick.GetComponent<CapsuleCollider>().enabled = true;
        // Only the left kick source plays the sound, once, even though all four hitboxes are
        // armed.
        leftkick.GetComponent<AudioSource>().PlayOneShot(punchsound);

        // The same scene list as above, so viewchange undoes the SetTar3 view two seconds later
        // only where it was set.
        if (Application.loadedLevel == 4 || Application.loadedLevel == 6 || Application.loadedLevel == 8 || Application.loadedLevel == 10 || Application.loadedLevel == 12 || Application.loadedLevel == 14 || Application.loadedLevel == 16 || Application.loadedLevel == 18)
        {
            StartCoroutine("viewchange");
        }
    }

    /// <summary>
    /// Flight mode: sets isFlying, sends f_herofly to the second camera, and lifts the hero 10
    /// units straight up. Buttons 0 to 5 and 7 under btns are hidden, and button 6 and the cash bar
    /// are shown; landing on "ground" reverses exactly this set, so both places must change
    /// together if buttons are added or reordered.
    /// </summary>
    private void Fly_Girl()
    {
        aniControl = true;
        isFlying = true;
        transform.GetComponent<Animator>().Play("Flying Mode");

        GameObject.FindWithTag("maincamera2").SendMessageUpwards("f_herofly");

        // Setting the position directly, not moving through the CharacterController, makes the
        // rise happen in one frame without collision checks.
        transform.position = new Vector3(transform.position.x, transform.position.y+10, transform.position.z);

        btns.transform.GetChild(0).gameObject.SetActive(false);
        btns.transform.GetChild(1).gameObject.SetActive(false);
        btns.transform.GetChild(2).gameObject.SetActive(false);
        btns.transform.GetChild(3).gameObject.SetActive(false);
        btns.transform.GetChild(4).gameObject.SetActive(false);
        btns.transform.GetChild(5).gameObject.SetActive(false);

        btns.transform.GetChild(6).gameObject.SetActive(true);

        btns.transform.GetChild(7).gameObject.SetActive(false);

        cashbar.SetActive(true);
    }

    /// <summary>
    /// Alternates the second camera between views: from a count of 0 the first call sends
    /// f_herostart and leaves 1, the next sends f_herofly and resets to 0, and so on. Fly,
    /// viewchange and landing send their own camera messages without changing this count.
    /// </summary>
    private void CamChange()
    {
        camchangecount = camchangecount + 1;

        if(camchangecount==1)
        {
            GameObject.FindWithTag("maincamera2").SendMessageUpwards("f_herostart");
        }

        if(camchangecount==2)
        {
            camchangecount = 0;
            GameObject.FindWithTag("maincamera2").SendMessageUpwards("f_herofly");
        }
    }

    void OnCollisionEnter(Collision hit)
    {
        // A contact counts as a hit only while the Animator on this object or a parent is in a
        // state tagged Action. Because && binds tighter than ||, the test reads (Enemy and Action)
        // or (BEnemy and Action). Each hit plays the enemy's hit state and sound, subtracts one
        // from its enemylifecount, and spawns its blood particles one unit above its origin,
        // destroyed after a second.
        if (hit.collider.tag == "Enemy" && transform.GetComponentInParent<Animator>().GetCurrentAnimatorStateInfo(0).IsTag("Action") || hit.collider.tag == "BEnemy" && transform.GetComponentInParent<Animator>().GetCurrentAnimatorStateInfo(0).IsTag("Action"))
        {
            print("Hit with " + hit.collider.name);
            hit.collider.gameObject.GetComponent<Animator>().Play("hit");
            hit.gameObject.GetComponent<AudioSource>().PlayOneShot(hitsound);
            hit.gameObject.GetComponent<EnemyController>().enemylifecount--;
            GameObject blood = Instantiate(hit.gameObject.GetComponent<EnemyController>().bloodparticles, new Vector3(hit.transform.position.x, hit.transform.position.y+1,hit.transform.position.z), hit.transform.rotation);
            Destroy(blood, 1f);
        }

        // Objects tagged "things" are pushed with a force of 150 along the hero's forward
        // direction, using the default Force mode, so the effect depends on each object's mass.
        if (hit.collider.tag == "things")
        {
            if (transform.GetComponentInParent<Animator>().GetCurrentAnimatorStateInfo(0).IsTag("Action"))
            {
                hit.collider.GetComponent<Rigidbody>().AddForce(transform.forward * 150f);
            }
        }
        
    }


    void OnCollisionExit(Collision hit)
    {
        // Ending contact with any enemy turns off the CapsuleCollider on this object itself, not
        // the limb hitboxes, and nothing in this class enables it again.
        if (hit.collider.tag == "Enemy" || hit.collider.tag == "BEnemy")
        {
            print("Hit with " + hit.collider.name);
            GetComponent<CapsuleCollider>().enabled = false;
        }
    }

    /// <summary>
    /// The CharacterController calls this when its movement runs into a collider, so pickups, chair
    /// touches and landings register only while the hero moves through the controller.
    /// </summary>
    void OnControllerColliderHit(ControllerColliderHit hit)
    {
        // Each cash pickup adds 100. The sound is played at the pickup's place, so it outlives the
        // pickup that is destroyed on the next line.
        if (hit.collider.tag == "Cash")
        {
            AudioSource.PlayClipAtPoint(cashcollection, hit.transform.position);
            Destroy(hit.collider.gameObject);
            TotalCash = TotalCash + 100;
        }

        if(hit.collider.tag=="chair")
        {
            // Every touch sets isBomb. The message shows only until textoffbomb sets isBombmessage
            // three seconds after the first touch, and touches within those seconds start extra
            // timers that hide the same message.
            isBomb = true;
            if (!isBombmessage)
            {
                BombMessage.gameObject.SetActive(true);
                StartCoroutine("textoffbomb");
            }
        }

        // Landing counts only while isFlying is set. It restores the controls Fly_Girl hid, hides
        // the flight button and the cash bar, returns to idle, and sends SetTar2 to the second
        // camera.
        if(hit.collider.tag == "ground" && isFlying)
        {
            isFlying = false;
            btns.transform.GetChild(0).gameObject.SetActive(true);
            btns.transform.GetChild(1).gameObject.SetActive(true);
            btns.transform.GetChild(2).gameObject.SetActive(true);
            btns.transform.GetChild(3).gameObject.SetActive(true);
            btns.transform.GetChild(4).gameObject.SetActive(true);
            btns.transform.GetChild(5).gameObject.SetActive(true);
            btns.transform.GetChild(6).gameObject.SetActive(false);
            btns.transform.GetChild(7).gameObject.SetActive(true);
            cashbar.SetActive(false);
            transform.GetComponent<Animator>().Play("idle");
            GameObject.FindWithTag("maincamera2").SendMessageUpwards("SetTar2");
        }
    }
    /// <summary>
    /// Waits five seconds, then re-enables CharterScript on the hit object and the tyrerotate
    /// scripts on its first four children; the object must still exist and have those four children
    /// when the wait ends.
    /// </summary>
    IEnumerator TrafficOn(ControllerColliderHit hit)
    {
        yield return new WaitForSeconds(5.0f);
        hit.transform.GetComponent<CharterScript>().enabled = true;
        hit.transform.GetChild(0).GetComponent<tyrerotate>().enabled = true;
        hit.transform.GetChild(1).GetComponent<tyrerotate>().enabled = true;
        hit.transform.GetChild(2).GetComponent<tyrerotate>().enabled = true;
        hit.transform.GetChild(3).GetComponent<tyrerotate>().enabled = true;
    }

    /// <summary>
    /// Same as TrafficOn for objects whose first four children carry tyrerotate1 instead of
    /// tyrerotate.
    /// </summary>
    IEnumerator TrafficOn1(ControllerColliderHit hit)
    {
        yield return new WaitForSeconds(5.0f);
        hit.transform.GetComponent<CharterScript>().enabled = true;
        hit.transform.GetChild(0).GetComponent<tyrerotate1>().enabled = true;
        hit.transform.GetChild(1).GetComponent<tyrerotate1>().enabled = true;
        hit.transform.GetChild(2).GetComponent<tyrerotate1>().enabled = true;
        hit.transform.GetChild(3).GetComponent<tyrerotate1>().enabled = true;
    }

    /// <summary>
    /// Runs once a level: hides the controls almost at once, then shows the success dialog two
    /// seconds later and freezes the game by setting timeScale to 0.
    /// </summary>
    IEnumerator LevelComplete()
    {
        // The flag is set before the first wait, so a copy started on the next frame, during the
        // 0.01 second pause, already finds it true.
        if (islevelcomplete) yield break;
        islevelcomplete = true;
        yield return new WaitForSeconds(0.01f);
        btns.SetActive(false);
        joysticks.SetActive(false);
        pasuebtn.SetActive(false);

        yield return new WaitForSeconds(2f);

        GameObject.FindWithTag("MainCamera").GetComponent<GameDialogs>().Dia_Success();

        // WaitForSeconds uses scaled time, so with timeScale at 0 every coroutine of this class
        // that is still waiting stops advancing; nothing in this class sets the scale back.
        Time.timeScale = 0;
    }

    /// <summary>
    /// Another win sequence: after two seconds it turns off plane's AudioSource, and three seconds
    /// later it shows the success dialog and sets timeScale to 0. It neither checks nor sets
    /// islevelcomplete, and it leaves the controls visible.
    /// </summary>
    IEnumerator LevelComplete2()
    {
        yield return new WaitForSeconds(2f);
        plane.GetComponent<AudioSource>().enabled = false;
        yield return new WaitForSeconds(3f);

        GameObject.FindWithTag("MainCamera").GetComponent<GameDialogs>().Dia_Success();


        Time.timeScale = 0;
    }


    /// <summary>
    /// Ends the burst started by B_Fire, undoing every change it made except the idle animation.
    /// </summary>
    IEnumerator Laseroff()
    {
        yield return new WaitForSeconds(1f);
        iseyeslaser = false;
        EyeLasers.GetComponent<TargetDefiner>().enabled = false;
        EyeLasers.transform.GetChild(0).gameObject.GetComponent<LineRenderer>().enabled = false;
        EyeLasers.transform.GetChild(1).gameObject.GetComponent<LineRenderer>().enabled = false;
    }

    /// <summary>
    /// Runs three seconds after a chair touch; once isBombmessage is true, later touches only set
    /// isBomb.
    /// </summary>
    IEnumerator textoffbomb()
    {
        yield return new WaitForSeconds(3.0f);
        isBombmessage = true;
        BombMessage.gameObject.SetActive(false);
    }

    /// <summary>
    /// Two seconds after Fly switched the view on the even scenes, puts the second camera back with
    /// f_herostart.
    /// </summary>
    IEnumerator viewchange()
    {
        yield return new WaitForSeconds(2f);
        GameObject.FindWithTag("maincamera2").SendMessageUpwards("f_herostart");
    }
}
