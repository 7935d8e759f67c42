/*
 * Turns a UI element clockwise in whole 72-degree jumps, so five positions make a full turn,
 * advancing rotateSpeed positions per second.
 */
using UnityEngine;
using UnityEngine.UI;

public class simplerotate : MonoBehaviour {

	private RectTransform rectComponent;
	private Image imageComp;
    private float currentvalue;
	public float rotateSpeed = 200f;

	// Use this for initialization
	void  Start (){
		rectComponent = GetComponent<RectTransform>();
	
		imageComp = rectComponent.GetComponent<Image>();
	
	}
	
	// Update is called once per frame
    void Update()
    {
        currentvalue = currentvalue + Time.deltaTime * rotateSpeed;
        // The int cast makes the angle jump. With rotateSpeed 200 and 0.016 s frames, currentvalue
        // gains 3.2 per frame: 3.2 truncates to 3, giving -216 degrees.
        rectComponent.transform.rotation = Quaternion.Euler(0, 0, -72 * (int)currentvalue);
    }
}
