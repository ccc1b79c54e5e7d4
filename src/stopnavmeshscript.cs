using UnityEngine;

public class stopnavmeshscript : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerEnter(Collider coll)
	{
		if(coll.gameObject.tag=="zombie")
			{
			// Only logs when a zombie enters; navigation is not affected.
			Debug.Log("KVNN");
			}
					
	}
}
