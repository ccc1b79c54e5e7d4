/*
 * An enemy tagged zombie loses 20 ladyhealth per tracer hit while positive; Update enables root
 * motion only during turnrotate or standup, and at zero health plays frontdie, clears okgos on
 * goalspla's level10script and destroys itself two seconds later.
 */
using UnityEngine;

public class sexyladylevel10script : MonoBehaviour {

	public int ladyhealth;
	public GameObject bloodspat;
	public GameObject goalspla;
	bool ladydead;
	bool ladyrip;
	// Use this for initialization
	void Start () {
	
	}
	bool hk;
	// Update is called once per frame
	void Update () {
	
	if(gameObject.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("turnrotate") || gameObject.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("standup"))
	{

			gameObject.GetComponent<Animator>().applyRootMotion=true;
		
		
	}


else
	{

		gameObject.GetComponent<Animator>().applyRootMotion=false;
		
		
	}
	

		// ladydead and ladyrip make the death sequence run once; for example 40 health needs two
		// hits to reach 0.
		if(ladyhealth<=0 && ladydead==false)
				{
				ladydead=true;
				
								
								
				}
					if(ladydead==true && ladyrip==false)
								{
								ladyrip=true;
								goalspla.GetComponent<level10script>().okgos=false;
								gameObject.GetComponent<Animator>().Play("frontdie");
								
								Invoke("cleans",2f);
								}
	}
	public void cleans()
	{
		Destroy (gameObject);
	}
	void OnCollisionEnter(Collision col)
	{
		
		
		if (gameObject.tag=="zombie" )//true on all zombies
			
			
		{
			if(col.gameObject.tag=="tracer" && ladyhealth>0)
			{
			
				ladyhealth=ladyhealth-20;
				Destroy (col.gameObject);
				
				ContactPoint contact = col.contacts[0];
				Quaternion rot=Quaternion.FromToRotation(Vector3.up, contact.normal);
				Vector3 pos = contact.point;
				Instantiate(bloodspat,pos,rot);
				Destroy (col.gameObject);
}

		}
	}
}
