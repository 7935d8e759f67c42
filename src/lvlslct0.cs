/*
 * Each frame casts a ray from the mouse position through the main camera. On a left click over a
 * collider named story1, story2 or story3, it loads scene 2, 18 or 19.
 */
using UnityEngine;

public class lvlslct0 : MonoBehaviour {

    Ray ray;
    RaycastHit hit;
    public GameObject story1, story2, story3;


	void Start () {
	
	}
	
	// Update is called once per frame
    void Update()
    {

        // Camera.main must find a camera tagged MainCamera. The ray is cast every frame, even when
        // there is no click.
        ray = Camera.main.ScreenPointToRay(Input.mousePosition);

        if (Physics.Raycast(ray, out hit))
        {
            
            if (Input.GetMouseButtonDown(0))
            {
                Debug.Log(hit.collider.name);
                if (hit.collider.name == "story1")
                {
                    Application.LoadLevel(2);
                }

                if (hit.collider.name == "story2")
                {
                    Application.LoadLevel(18);
                }
                if (hit.collider.name == "story3")
                {
                    Application.LoadLevel(19);
                }
            }
        }
	
	}
}
