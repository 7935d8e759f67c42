using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// On the lvlStart object: counts the level's time down. At 0 the level has failed: lvlStart plays
/// LevelFailed2 when the hero carries the bomb, else LevelFailed.
/// </summary>
public class TimeController : MonoBehaviour {

    public float leveltime = 120f;
    public Text timetext;

    void Update () {
        leveltime -= Time.deltaTime;
        if (leveltime <= 0) {
            leveltime = 0;
            lvlStart.istimecomplete = true;
            enabled = false;
            if (HeroController.isBomb) {
                GetComponent<lvlStart>().StartCoroutine("LevelFailed2");
            } else {
                GetComponent<lvlStart>().StartCoroutine("LevelFailed");
            }
        }
        timetext.text = ((int)leveltime).ToString();
    }
}
