using UnityEngine;
using UnityEngine.UI;

public class SimpleLoading : MonoBehaviour {

	private RectTransform rectComponent;
	private Image imageComp;
	public float rotateSpeed = 200f;

	// Use this for initialization
	void  Start (){
		rectComponent = GetComponent<RectTransform>();
	
		imageComp = rectComponent.GetComponent<Image>();
	
	}
	
	// Update is called once per frame
	void  Update (){
		
		// Negative Z turns clockwise. Scaling by deltaTime makes rotateSpeed degrees per second at
		// any frame rate.
		rectComponent.Rotate ( 0f, 0f,- ( rotateSpeed * Time.deltaTime ));		
	}
}
