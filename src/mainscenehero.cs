using UnityEngine;

public class mainscenehero : MonoBehaviour {

	// Use this for initialization
	void Start ()
    {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    void OnControllerColliderHit(ControllerColliderHit hit)
    {
        if (hit.collider.tag == "things")
        {
            // Pushes props tagged "things" along the hero's facing. Throws if the prop has no
            // Rigidbody.
            hit.transform.gameObject.GetComponent<Rigidbody>().AddForce(transform.forward * 100);
        }
    }
}
