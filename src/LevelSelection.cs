using UnityEngine;

/// <summary>
/// The level selection screen. A level button stores its level number and opens the loading scene, whose
/// loadingbar then loads "level" + lnumber.
/// </summary>
public class LevelSelection : MonoBehaviour {

    public static int lnumber;

    public void Btn_Level (int number) {
        lnumber = number;
        Application.LoadLevel(1);
    }
}
