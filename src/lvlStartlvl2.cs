/*
 * Plays a camera move before handing control to the player. Start launches lvlstart, which snaps
 * cameraCube to cameracube2's pose, disables its rotationCam and sets cameramove. From then on,
 * Update slides cameraCube toward heroCube3. After time seconds, the coroutine sends the camera
 * f_herostart, enables the hero's radar and the controls, and removes the intro characters.
 */
using UnityEngine;
using System.Collections;

public class lvlStartlvl2 : MonoBehaviour {

    public GameObject mainCamera1, mainCamera2;
    public GameObject hero;
    public GameObject joystick, punchbtn, kickbtn;
    public GameObject cameraCube, cameracube2, heroCube3;
    public float time;
    public GameObject Gangster1, InnocentMurga, innocentmurga2, fake5, fake6, Enemy1, Enemy2, Enemy3, Enemy4, Enemy5, Enemy6,Enemy7;
    public float speed = 10f;
    /// <summary>
    /// Static, so it outlives the scene, and Start resets it before each run.
    /// </summary>
    private static bool cameramove = false;
    public GameObject particlesPos, chunks2, clone2;
    private static bool particles;

    private float step;

    // Use this for initialization
    void Start()
    {
        cameramove = false;
        StartCoroutine("lvlstart");
        particles = false;
    }

    // Update is called once per frame
    void Update()
    {
        // Step is the distance for this frame: with speed 10 at 60 fps the cube moves about 0.17
        // units. MoveTowards never passes the target, so the cube settles on heroCube3.
        float step = speed * Time.deltaTime;

        if (cameramove)
        {
            if (!particles)
            {
                particles = true;
            }
            cameraCube.transform.position = Vector3.MoveTowards(cameraCube.transform.position, heroCube3.transform.position, step);
        }
     }

    IEnumerator lvlstart()
    {
        // Zero-second waits still yield, which defers the following steps to a later frame.
        yield return new WaitForSeconds(0.0f);
        yield return new WaitForSeconds(0.0f);
        cameraCube.transform.position = cameracube2.transform.position;
        cameraCube.transform.rotation = cameracube2.transform.rotation;
        cameraCube.gameObject.GetComponent<rotationCam>().enabled = false;
        cameramove = true;
        hero.SetActive(true);
        yield return new WaitForSeconds(0.0f);
        print("camON");
        yield return new WaitForSeconds(time);
        mainCamera2.SendMessageUpwards("f_herostart");
        hero.gameObject.GetComponent<RadarSystem>().enabled = true;
        joystick.SetActive(true);
        punchbtn.SetActive(true);
        kickbtn.SetActive(true);
        Gangster1.SetActive(false);
        InnocentMurga.SetActive(false);
        innocentmurga2.SetActive(false);
        fake5.SetActive(false);
        fake6.SetActive(false);
		// Scenes 7, 12 and 17 leave Enemy1 inactive, and every other scene activates it.
		if (Application.loadedLevel == 7 || Application.loadedLevel == 12 ||Application.loadedLevel == 17 ) {

		}else {
		Enemy1.SetActive (true);
		}
    }
}
