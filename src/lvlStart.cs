/*
 * Runs the scripted opening of each gameplay scene and the switch into play. Start resets shared
 * static flags, hides parts of the HUD and picks an intro coroutine by the loaded scene index.
 * Each intro drives enemies on timers, sends messages up from the camera through
 * SendMessageUpwards, and ends by showing MD. Btn_Play then hides MD and turns on the spawners,
 * HUD, map and TimeController. LevelFailed and LevelFailed2 take that HUD away again, play a
 * failure scene, and after a delay open the failed dialog and set the time scale to zero.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class lvlStart : MonoBehaviour {


	public GameObject hero;
	/// <summary>
	/// Scene objects assigned in the Inspector. Start hides timebg, target, lifebg and pause, and
	/// MD is the panel that each intro shows at its end.
	/// </summary>
	public GameObject buttons, joyssticks, MD, timebg, target, paused,lifebg,pause,map;
	public GameObject mainCamera2;
	public GameObject maincamera;
	public GameObject enemyFake;
	public GameObject gunParticlesPos,gunparticles,
                        gunParticlesPos2,gunparticles2,
                        gunParticlesPos3,gunparticles3,
                        blastparticlespos,blastparticles,
                        newposition,newposition2,fixpos,gunman,
                        carcontrols,carcamera;
    private GameObject clone,clone2,clone3,blastclone;
    public GameObject enemy1, enemy2, enemy3, enemy4,citizen;
    public AudioClip hitsound, punchsound;
    
    public Material[] newtexs;

    /// <summary>
    /// Public and static, so other scripts can read it without a reference. Start sets it back to
    /// false for each level.
    /// </summary>
    public static bool istimecomplete;

    public Text lvlfailmessage;

    private static bool particlesstart = false;


    void Start () {


        // Static fields keep their values across scene loads, so these counters and flags are
        // cleared each time a level scene starts. Without this, a previous level's counts or
        // completion state would carry into the new one.
        HeroController.carcount = 0;
        CarController.destinationcount = 0;
		timebg.SetActive (false);
		target.SetActive (false);
		lifebg.SetActive (false);
		pause.SetActive (false);
        particlesstart = false;
        istimecomplete = false;
        HeroController.islevelcomplete = false;
        HeroController.isBomb = false;



      
		// The checks are separate ifs on one index, so at most one branch matches. An index with
		// no branch starts no intro, and MD is then never shown by this script. Coroutines are
		// started by name, so a misspelled name is not caught by the compiler.
		if (Application.loadedLevel == 3) {              // level 1

            StartCoroutine ("lvlstart001");
		}
		if (Application.loadedLevel == 4) {              // level 2

            StartCoroutine ("lvlstart002");
		}
		if (Application.loadedLevel == 5) {              // level 3

            StartCoroutine ("lvlstart003");
		}
		if (Application.loadedLevel == 6) {              // level 4

            StartCoroutine ("lvlstart004");
		}
		if (Application.loadedLevel == 7) {              // level 5

            StartCoroutine ("lvlstart005");
		}
		if (Application.loadedLevel == 8) {              // level 6

            StartCoroutine ("lvlstart006");
		}
		if (Application.loadedLevel == 9) {              // level 7

            // Scene 9 starts lvlstart0006, which sends SetTar2, while scene 8 starts lvlstart006,
            // which sends f_herostart. The two names differ only by one zero.
            StartCoroutine ("lvlstart0006");
		}
		// Scenes 10, 14 and 16 reuse the short lvlstart006 intro, and scenes 11, 13 and 15 reuse
		// lvlstart0006.
		if (Application.loadedLevel == 10 || Application.loadedLevel == 14 || Application.loadedLevel == 16 ) {              // level 10

            StartCoroutine ("lvlstart006");
		}
		if (Application.loadedLevel == 11 || Application.loadedLevel == 13 || Application.loadedLevel == 15) {              // level 11, level 13

            StartCoroutine ("lvlstart0006");
		}
		if (Application.loadedLevel == 12 ) {

            StartCoroutine ("lvlstart010");
		}
		if (Application.loadedLevel == 17) {

            StartCoroutine ("lvlstart015");
		}
	}

	void Update()
	{
	}
  

    /// <summary>
    /// Intro for scene 3. Enemy1 and enemy2 run their charterscript2 for 3.2 s and are then stopped
    /// with their first child hidden. Enemy3 and enemy4 appear while the camera gets SetTar, and 3
    /// s later it gets SetTar2. MD is shown at about 0.1 + 3.2 + 0.2 + 3 = 6.5 s.
    /// </summary>
    IEnumerator lvlstart001()
    {
        yield return new WaitForSeconds(0.1f);
        // Each enemy must carry a charterscript2. GetComponent otherwise yields null, and setting
        // enabled throws, which ends the coroutine before MD appears.
        enemy1.GetComponent<charterscript2>().enabled = true;
        enemy2.GetComponent<charterscript2>().enabled = true;
        yield return new WaitForSeconds(3.2f);
        enemy1.GetComponent<charterscript2>().enabled = false;
        enemy1.transform.GetChild(0).gameObject.SetActive(false);
        enemy2.GetComponent<charterscript2>().enabled = false;
        enemy2.transform.GetChild(0).gameObject.SetActive(false);
        yield return new WaitForSeconds(0.2f);
        enemy3.SetActive(true);
		enemy4.SetActive (true);
        mainCamera2.SendMessageUpwards("SetTar");
        yield return new WaitForSeconds(3f);
        mainCamera2.SendMessageUpwards("SetTar2");
        enemy1.SetActive(false);
        enemy2.SetActive(false);
        enemy3.SetActive(false);
		enemy4.SetActive (false);
        MD.SetActive(true);
    }

    /// <summary>
    /// Intro for scene 4. Enemy1 is driven through an Animator, while enemy2 and enemy3 use legacy
    /// Animation plus CharterScript. The camera gets SetTar and then f_herostart, and MD is shown
    /// after 0.1 + 1.5 + 0.1 + 2 = 3.7 s.
    /// </summary>
    IEnumerator lvlstart002()
    {
        yield return new WaitForSeconds(0.1f);
        enemy1.GetComponent<Animator>().Play("run");
        yield return new WaitForSeconds(1.5f);
        enemy2.GetComponent<AudioSource>().enabled = true;
        enemy3.GetComponent<AudioSource>().enabled = true;
        enemy2.GetComponent<CharterScript>().enabled = true;
        enemy2.GetComponent<Animation>().CrossFade("run");
        enemy3.GetComponent<Animation>().CrossFade("run");
        enemy3.GetComponent<CharterScript>().enabled = true;
        // Setting CharterScript.speed requires enemy1 to carry that component as well as its
        // Animator.
        enemy1.GetComponent<CharterScript>().speed = 1f;
        yield return new WaitForSeconds(0.1f);
        mainCamera2.SendMessageUpwards("SetTar");
        yield return new WaitForSeconds(2f);
        mainCamera2.SendMessageUpwards("f_herostart");
        enemy1.SetActive(false);
        enemy2.SetActive(false);
        enemy3.SetActive(false);
        MD.SetActive(true);
    }

    /// <summary>
    /// Intro for scene 5. Three punch sounds play 0.8 s apart, and enemy3 and enemy4 appear with
    /// the third. MD is shown at about 4.7 s.
    /// </summary>
    IEnumerator lvlstart003()
    {
        yield return new WaitForSeconds(0.1f);
        enemy1.GetComponent<AudioSource>().PlayOneShot(punchsound);
        // Adding a Rigidbody puts enemy2 under physics, including gravity, from this moment on.
        enemy2.AddComponent<Rigidbody>();
        yield return new WaitForSeconds(0.8f);
        enemy1.GetComponent<AudioSource>().PlayOneShot(punchsound);
        yield return new WaitForSeconds(0.8f);
        enemy1.GetComponent<AudioSource>().PlayOneShot(punchsound);
        enemy3.SetActive(true);
        enemy4.SetActive(true);
        yield return new WaitForSeconds(1f);
        enemy1.GetComponent<Animator>().Play("idle");
        yield return new WaitForSeconds(2f);
        mainCamera2.SendMessageUpwards("SetTar2");
        enemy1.SetActive(false);
        enemy2.SetActive(false);
        enemy3.SetActive(false);
        enemy4.SetActive(false);
        MD.SetActive(true);
    }

    /// <summary>
    /// Intro for scene 6. After 4 s, enemyFake is removed, the camera gets f_herostart, and MD is
    /// shown.
    /// </summary>
    IEnumerator lvlstart004()
    {
        yield return new WaitForSeconds(4f);
        enemyFake.SetActive(false);
        mainCamera2.SendMessageUpwards("f_herostart");
        MD.SetActive(true);
    }
    /// <summary>
    /// Intro for scene 7. Enemy1 attacks, and enemy2 takes three hits one second apart and plays
    /// death on the third, while enemy3 runs. MD is shown at 0.01 + 0.5 + 1 + 1 + 1 + 1.5 = 5.01 s.
    /// </summary>
    IEnumerator lvlstart005()
    {
        yield return new WaitForSeconds(0.01f);
        enemy1.GetComponent<Animator>().Play("attack");
        yield return new WaitForSeconds(0.5f);
        enemy2.GetComponent<Animation>().CrossFade("hit");
        enemy2.GetComponent<AudioSource>().PlayOneShot(hitsound);
        enemy1.GetComponent<AudioSource>().PlayOneShot(punchsound);
        enemy3.GetComponent<Animation>().CrossFade("run");
        enemy3.GetComponent<CharterScript>().enabled = true;
        yield return new WaitForSeconds(1f);
        enemy2.GetComponent<AudioSource>().PlayOneShot(hitsound);
        enemy1.GetComponent<AudioSource>().PlayOneShot(punchsound);
        yield return new WaitForSeconds(1f);
        enemy2.GetComponent<AudioSource>().PlayOneShot(hitsound);
        enemy1.GetComponent<AudioSource>().PlayOneShot(punchsound);
        enemy2.GetComponent<Animation>().CrossFade("death");
        enemy1.GetComponent<Animator>().Play("idle");
        yield return new WaitForSeconds(1f);
        mainCamera2.SendMessageUpwards("SetTar");
        yield return new WaitForSeconds(1.5f);
        MD.SetActive(true);
        mainCamera2.SendMessageUpwards("SetTar2");
        enemy1.SetActive(false);
        enemy2.SetActive(false);
        enemy3.SetActive(false);
    }

    /// <summary>
    /// Shortest intro: after 0.1 s the camera gets f_herostart and MD is shown.
    /// </summary>
    IEnumerator lvlstart006()
    {
        yield return new WaitForSeconds(0.1f);

        mainCamera2.SendMessageUpwards("f_herostart");
        MD.SetActive(true);
    }

    /// <summary>
    /// Same timing as lvlstart006, but the camera is sent SetTar2 instead.
    /// </summary>
    IEnumerator lvlstart0006()
    {
        yield return new WaitForSeconds(0.1f);

        mainCamera2.SendMessageUpwards("SetTar2");
        MD.SetActive(true);
    }

    /// <summary>
    /// Intro for scene 12. The wait is 5 s before the camera gets f_herostart, MD is shown and
    /// enemy1 is deactivated.
    /// </summary>
    IEnumerator lvlstart010()
    {
        yield return new WaitForSeconds(5f);

        mainCamera2.SendMessageUpwards("f_herostart");
        MD.SetActive(true);
        enemy1.SetActive(false);
    }

    /// <summary>
    /// Intro for scene 17. Enemy1's CharterScript is switched off at 4 s, and enemyFake is removed
    /// at 5 s, just before MD is shown.
    /// </summary>
    IEnumerator lvlstart015()
    {
        yield return new WaitForSeconds(4f);
		enemy1.GetComponent<CharterScript> ().enabled = false;
        yield return new WaitForSeconds(1f);
        enemyFake.SetActive(false);
        mainCamera2.SendMessageUpwards("SetTar2");
        MD.SetActive(true);
    }


    /// <summary>
    /// Failure sequence. Child 0 of enemyFake plays death and child 1 is flagged dead and not
    /// attacking, so enemyFake needs at least two children, each with an Animator.
    /// </summary>
    IEnumerator LevelFailed()
    {
		yield return new WaitForSeconds(0.1f);
        enemyFake.transform.GetChild(0).GetComponent<Animator>().SetBool("isidle", false);
        enemyFake.transform.GetChild(0).GetComponent<Animator>().Play("death");
        enemyFake.transform.GetChild(1).GetComponent<Animator>().SetBool("isDead", true);
        enemyFake.transform.GetChild(1).GetComponent<Animator>().SetBool("isAttack1", false);

        // Hides the controls and the minimap, the reverse of what Btn_Play turns on. The map child
        // paths must stay in step with those in Btn_Play.
        pause.SetActive(false);
        joyssticks.SetActive(false);
        buttons.SetActive(false);
        map.transform.GetChild(0).GetComponent<Image>().enabled = false;
        map.transform.GetChild(0).GetComponent<MapCanvasController>().enabled = false;
        map.transform.GetChild(0).GetChild(0).GetComponent<Image>().enabled = false;
        map.transform.GetChild(0).GetChild(0).GetChild(1).GetComponent<Image>().enabled = false;
        map.transform.GetChild(0).GetChild(1).GetComponent<Image>().enabled = false;
        mainCamera2.SendMessageUpwards("SetTar");
        yield return new WaitForSeconds(3f);
        // FindWithTag returns an active object tagged MainCamera, and that object must carry
        // GameDialogs. With timeScale at 0, scaled-time waits such as WaitForSeconds stop
        // advancing until the scale is restored.
        GameObject.FindWithTag("MainCamera").GetComponent<GameDialogs>().Dia_Failed();
        Time.timeScale = 0;
    }

    /// <summary>
    /// Failure sequence with an explosion. The camera gets Dead, the HUD is hidden as in
    /// LevelFailed, and the dialog opens after about 4 s.
    /// </summary>
    IEnumerator LevelFailed2()
    {
        yield return new WaitForSeconds(0.01f);
        mainCamera2.SendMessageUpwards("Dead");
        pause.SetActive(false);
        joyssticks.SetActive(false);
        buttons.SetActive(false);
        map.transform.GetChild(0).GetComponent<Image>().enabled = false;
        map.transform.GetChild(0).GetComponent<MapCanvasController>().enabled = false;
        map.transform.GetChild(0).GetChild(0).GetComponent<Image>().enabled = false;
        map.transform.GetChild(0).GetChild(0).GetChild(1).GetComponent<Image>().enabled = false;
        map.transform.GetChild(0).GetChild(1).GetComponent<Image>().enabled = false;
        // The blast effect is spawned at newposition's pose and destroyed after 0.5 s. Newposition
        // itself then gets a Rigidbody, so physics moves it from here on.
        GameObject houseblast = Instantiate(blastparticles, newposition.transform.position, newposition.transform.rotation);
        Destroy(houseblast, 0.5f);
        newposition.AddComponent<Rigidbody>();
        newposition.GetComponent<AudioSource>().enabled = false;
		// Clearing the parent makes newposition2's transform independent, so it no longer follows
		// its former parent's movement while it plays death.
		newposition2.transform.parent = null;
		newposition2.GetComponent<AudioSource>().enabled = true;
        newposition2.transform.GetChild(0).GetChild(3).gameObject.SetActive(false);
        newposition2.GetComponent<Animation>().CrossFade("death");
        yield return new WaitForSeconds(4f);
        GameObject.FindWithTag("MainCamera").GetComponent<GameDialogs>().Dia_Failed();
        Time.timeScale = 0;

    }

    /// <summary>
    /// Each scene index from 3 to 17 enables EnemySpawner, and scenes 7, 12 and 17 also enable
    /// EnemySpawner1. Other indices enable no spawner but still get the HUD below.
    /// </summary>
    public void Btn_Play()
	{
		if (Application.loadedLevel == 3) {
			GetComponent<EnemySpawner> ().enabled = true;           // level 1 
		}
		if (Application.loadedLevel == 4) {
			GetComponent<EnemySpawner> ().enabled = true;      // level 2 
		}
		if (Application.loadedLevel == 5) {
			GetComponent<EnemySpawner> ().enabled = true;     // level 3
		}
		if (Application.loadedLevel == 6) {
			GetComponent<EnemySpawner> ().enabled = true;     // level 4
		}
		if (Application.loadedLevel == 7 || Application.loadedLevel == 12 || Application.loadedLevel == 17) {
			GetComponent<EnemySpawner> ().enabled = true;    // level 5 , lvl 12
			GetComponent<EnemySpawner1> ().enabled = true;    // level 5,lvl 17
		}
		if (Application.loadedLevel == 8 || Application.loadedLevel == 9) {
			GetComponent<EnemySpawner> ().enabled = true;   // level 6, level 7
		}
		if (Application.loadedLevel == 10) {
			GetComponent<EnemySpawner> ().enabled = true;   // level 10
		}
		if (Application.loadedLevel == 11 || Application.loadedLevel == 13 || Application.loadedLevel == 14 
			|| Application.loadedLevel == 15 || Application.loadedLevel == 16) {
			GetComponent<EnemySpawner> ().enabled = true;     // level 11, 13, 14, 15, 16 level
		}
		// Swaps the intro panel MD for the in-play HUD and activates the hero. This is the same
		// map hierarchy that the failure sequences disable.
		MD.SetActive (false);
		lifebg.SetActive (true);
		pause.SetActive (true);
		hero.SetActive (true);
		target.SetActive (true);
		buttons.SetActive (true);
		joyssticks.SetActive (true);
		map.transform.GetChild (0).GetComponent<Image> ().enabled = true;
		map.transform.GetChild (0).GetComponent<MapCanvasController> ().enabled = true;
		map.transform.GetChild (0).GetChild (0).GetComponent<Image> ().enabled = true;
		map.transform.GetChild (0).GetChild (0).GetChild (1).GetComponent<Image> ().enabled = true;
		map.transform.GetChild (0).GetChild (1).GetComponent<Image> ().enabled = true;
		// TimeController is switched on as the last step of starting play.
		GetComponent<TimeController> ().enabled = true;
	}
}
