/*
 * Handles a tracer hitting a zombie's head. The first hit takes 100 from the linked zombie's
 * health, plays its headshot animation and stops its navigation or spline. It also shows the
 * headshot sprite, plays the coin effects, adds one to the stored headcount, spawns blood at the
 * contact point and destroys the tracer. Start finds the shared sprite, sound and coin objects by
 * name and applies the stored sound setting. Update shows the sprite only while its animator is in
 * the headshot state. Two seconds after a hit, makefalse clears the flag and destroys the zombie.
 */
using UnityEngine;

public class headshotscript : MonoBehaviour {

	public GameObject headblood;
	public GameObject headshotsprite;
	public GameObject headshotsoundobject;
	/// <summary>
	/// Static handle set in Start; with several heads in a scene it ends up pointing at whichever
	/// one ran Start last.
	/// </summary>
	public static headshotscript headshotsscript;
	public GameObject itszombie;

	public GameObject coin;

	public int headcount;

	public bool donehere;
	// Use this for initialization
	void Start () {
		headshotsscript=this;
		headshotsprite=GameObject.Find("headshotsprite");
		headshotsoundobject=GameObject.Find("headshotsoundobject");
		if (headshotsoundobject!=null) {
			// A sound setting other than on or off leaves the AudioSource as it is.
			if(PlayerPrefs.GetString("sound")=="off"){
				headshotsoundobject.GetComponent<AudioSource>().enabled=false;
			}
			if(PlayerPrefs.GetString("sound")=="on"){
				headshotsoundobject.GetComponent<AudioSource>().enabled=true;
			}
		}
		coin=GameObject.Find("coin");
	}
	
	// Update is called once per frame
	void Update ()
	{
		if(headshotsprite!=null){
			if(headshotsprite.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("empty")){
				headshotsprite.GetComponent<UISprite>().enabled=false;
			}else if(headshotsprite.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("headshotspriteanim")){
				headshotsprite.GetComponent<UISprite>().enabled=true;
			}
		}
	}
	
	void OnCollisionEnter (Collision col) {
		// donehere holds from the first headshot until the zombie is removed, so a second tracer
		// in that time counts nothing again.
		if(col.gameObject.tag=="tracer" && donehere==false){
			donehere=true;
			itszombie.GetComponent<movescript>().zombiehealth-=100;
			if(headshotsoundobject!=null) headshotsoundobject.GetComponent<AudioSource>().Play();
			itszombie.GetComponent<Animator>().Play("headshot");
			// Clearing okgos14 makes level 14's Update resume the player's spline on its next
			// frame.
			if(level14script.level14sscript!=null){
				level14script.level14sscript.okgos14=false;
			}
			if(itszombie.GetComponent<NavMeshAgent>()!=null){
				itszombie.GetComponent<NavMeshAgent>().enabled=false;
			}
			if(itszombie.GetComponent<SWS.splineMove>()!=null){
				itszombie.GetComponent<SWS.splineMove>().ChangeSpeed(0);
				itszombie.GetComponent<SWS.splineMove>().enabled=false;
			}
			if(headshotsprite!=null){
				headshotsprite.GetComponent<Animator>().Play("headshotspriteanim");

				coin.GetComponent<ParticleSystem>().Play();
			
				// The headcount only goes up when the sprite was found, together with the coin
				// effects.
				PlayerPrefs.SetInt("headcount", PlayerPrefs.GetInt("headcount")+1);

				coin.GetComponent<AudioSource>().Play();
			}
			ContactPoint con = col.contacts[0];
			// Turns the blood effect's up axis to the surface normal at the first contact.
			Quaternion rot = Quaternion.FromToRotation(Vector3.up,con.normal);
			Vector3 pos = con.point;
			Instantiate (headblood,pos,rot);
			Destroy(col.gameObject);
			Invoke ("makefalse", 2f);
		}
	}

	public void makefalse(){
		donehere=false;
		Destroy (itszombie.gameObject);
	}

	public void cleans(){
	}
}
