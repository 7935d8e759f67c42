/*
 * Shows scene-loading progress on a UI image. Start begins loading the level named from
 * LevelSelection.lnumber, and Update copies the operation's progress into the image's fill,
 * clearing the fill once it reaches 1.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class loadingbar : MonoBehaviour {

    private RectTransform rectComponent;
    private Image imageComp;
    public float speed;
    AsyncOperation asych;

    // Use this for initialization
    IEnumerator Start () {

        // The scene name is built by appending the number, so an lnumber of 3 loads the scene
        // named "level3".
        asych = Application.LoadLevelAsync("level" + LevelSelection.lnumber);

        rectComponent = GetComponent<RectTransform>();
	
	    imageComp = rectComponent.GetComponent<Image>();

        imageComp.fillAmount = 0;
        yield return asych;
	}
	
	// Update is called once per frame
	void  Update (){

        if (imageComp.fillAmount != 1)
        {
            imageComp.fillAmount = asych.progress;
        }
        else
        {
            imageComp.fillAmount = 0;
        }
    }
}
