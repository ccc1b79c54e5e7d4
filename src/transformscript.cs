using UnityEngine;

public class transformscript : MonoBehaviour {
	public GameObject targetplace;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

			// Copies the target's position every frame; rotation is not copied.
			gameObject.transform.position=targetplace.transform.position;
	
	}
}
