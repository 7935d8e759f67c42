using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The hero's life, 1 when full. HeroController drains it while enemies attack; the life bar shows it.
/// </summary>
public class herohealth : MonoBehaviour {

    public float lifecount = 1f;
    public static bool lifeEnd;
    public Image lifebar;

    void Start () {
        lifeEnd = false;
    }

    void Update () {
        lifebar.fillAmount = lifecount;
        if (lifecount <= 0) {
            lifeEnd = true;
        }
    }
}
