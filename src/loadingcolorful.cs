/*
 * Fills a UI image from empty at speed per second, and starts over from empty once the fill
 * reaches exactly 1.
 */
using UnityEngine;
using UnityEngine.UI;

public class loadingcolorful : MonoBehaviour {

	private RectTransform rectComponent;
	private Image imageComp;
	public float speed;

	// Use this for initialization
	 void  Start (){
		rectComponent = GetComponent<RectTransform>();
	
		imageComp = rectComponent.GetComponent<Image>();
	
		imageComp.fillAmount = 0;
	}
	
	// Update is called once per frame
	 void  Update (){
		
		if(imageComp.fillAmount!=1)
        {
            // Image clamps fillAmount to 0..1, so the sum lands on exactly 1. With speed 2, the
            // fill is full after about half a second and is reset on the next frame.
            imageComp.fillAmount += Time.deltaTime * speed;
        }
        else
        {
		imageComp.fillAmount = 0;
        }
	}
}
