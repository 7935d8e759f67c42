using UnityEngine;

/// <summary>
/// Opens the level's end dialogs.
/// </summary>
public class GameDialogs : MonoBehaviour {

    public GameObject successpanel, failpanel;

    public void Dia_Success () {
        successpanel.SetActive(true);
    }

    public void Dia_Failed () {
        failpanel.SetActive(true);
    }
}
