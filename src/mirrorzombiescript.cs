/*
 * A tracer hitting a zombie- or rightarm-tagged object spawns blood at the contact, plays "die"
 * and stops its spline; one second later, cl updates level 17's state and destroys the object.
 */
using UnityEngine;

public class mirrorzombiescript : MonoBehaviour {
	public GameObject bloodparti;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnCollisionEnter(Collision col)
	{

		if (gameObject.tag=="zombie"||gameObject.tag=="rightarm")//true on all zombies
			
			
		{

			if(col.gameObject.tag=="tracer")
			{
				ContactPoint contact = col.contacts[0];
				// Aligns the blood effect's up axis with the contact normal.
				Quaternion rot=Quaternion.FromToRotation(Vector3.up, contact.normal);
				Vector3 pos = contact.point;
				Instantiate(bloodparti,pos,rot);
				gameObject.GetComponent<Animator>().Play("die");
				gameObject.GetComponent<SWS.splineMove>().Stop();
				Invoke("cl",1f);


			}

			
		}




	}
	public void cl()
	{

		level17script.levels17script.okgos17=false;
		level17script.levels17script.ratflow1.SetActive(true);
		Destroy (gameObject);
	}
}
