/*
 * Moves the player along a spline, pausing at a door for three seconds in hmstop. In hmdone it
 * sends zombies found by tag toward the player in three waves: indices 0 to 3 at once, 4 to 8 ten
 * seconds later, and the rest fifteen seconds after that. While okgo is false the spline is
 * resumed each frame, and the hmmoving preference mirrors whether the player moves.
 */
using UnityEngine;

public class level8script : MonoBehaviour 
{
	public SWS.splineMove ppl;
	public GameObject playerss;
	public GameObject flow;
	public bool okgo;
	public GameObject toiletdoor;
	private GameObject[] zombies;

	// Use this for initialization
	void Start () 
	{
		PlayerPrefs.SetString ("leveltype", "idle");
		PlayerPrefs.SetString ("hmmoving","moving");
		 playerss.SetActive (true);
	}


	// Update is called once per frame
	void Update () 
	{
		// This only resumes; pausing is done directly in hmstop, and setting okgo true keeps
		// Update from undoing it.
		if (!okgo) 
		{
			ppl.Resume ();
		}
	}

	public void hmmoving ()
	{
		if (PlayerPrefs.GetString ("hmmoving")=="notmoving") 
		{
			PlayerPrefs.SetString ("hmmoving", "moving");
		}
		okgo = false;
	}

	public void hmstop ()
	{
		if (PlayerPrefs.GetString ("hmmoving")=="moving") 
		{
			PlayerPrefs.SetString ("hmmoving", "notmoving");
		}
		toiletdoor.GetComponent<Animator>().Play ("dooropenanim");
		ppl.Pause ();
		okgo = true;
		Invoke ("hmmoving", 3);
	}

	public void hmdone ()
	{
		// zombies is filled here and reused by next3 and next33; indices up to 8 require at least
		// nine tagged objects.
		zombies = GameObject.FindGameObjectsWithTag ("zombie");
		Debug.Log (zombies.Length);
		for (int i = 0; i <= 3; i++) 
		{
			zombies [i].GetComponent<UnityEngine.NavMeshAgent> ().enabled = true;
			zombies[i].GetComponent<Animator>().Play ("walk");
			// The destination is the player's position at this call and is not updated later.
			zombies [i].GetComponent<UnityEngine.NavMeshAgent> ().destination = playerss.transform.position;
			Invoke ("next3", 10);
		}
		if (PlayerPrefs.GetString ("hmmoving")=="moving") 
		{
			PlayerPrefs.SetString ("hmmoving","notmoving");
		}
		okgo = true;
	}

	public void next3 ()
	{
		for (int i = 4; i <= 8; i++) 
		{
			zombies [i].GetComponent<UnityEngine.NavMeshAgent> ().enabled = true;
			zombies[i].GetComponent<Animator>().Play ("walk");
			zombies [i].GetComponent<UnityEngine.NavMeshAgent> ().destination = playerss.transform.position;
			Invoke ("next33", 15);
		}
	}

	public void next33 ()
	{
		for (int i = 9; i < zombies.Length; i++) 
		{
			zombies [i].GetComponent<UnityEngine.NavMeshAgent> ().enabled = true;
			zombies[i].GetComponent<Animator>().Play ("walk");
			zombies [i].GetComponent<UnityEngine.NavMeshAgent> ().destination = playerss.transform.position;
		}
	}

	public void level8flowactive ()
	{
		flow.SetActive (true);
	}

	public void level8navactive ()
	{
	}
}
