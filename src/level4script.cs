/*
 * Runs a level that is won when the flow object has no children left. throwns shows a head and
 * plays its throw animation, and 0.41 seconds later throwoff damages the player, flashes the
 * damage sprite and hides the head again.
 */
using UnityEngine;

public class level4script : MonoBehaviour {
	public static level4script level4sscript;
	public GameObject head;
	public GameObject flow;
	public HealthController pl;
	public MoveController mpl;
	
	void Start () 
	{
		level4sscript = this;
		head.SetActive (false);
	}

	// Update is called once per frame
	void Update () 
	{

		if (flow.transform.childCount <= 0) 
		{
			PlayerPrefs.SetString ("winorloose", "win");
			PlayerPrefs.SetInt ("levelcount", PlayerPrefs.GetInt ("levelcount") + 1);
			Application.LoadLevel ("gameendscene");
		}
	
	}

	public void throwns ()
	{
		head.SetActive (true);

		// A throw already in progress schedules no second throwoff, so overlapping calls deal
		// damage once.
		if (!head.GetComponent<Animator> ().GetCurrentAnimatorStateInfo (0).IsName ("headthrowanim")) 
		{
			head.GetComponent<Animator> ().Play ("headthrowanim");
			Invoke("throwoff",0.41f);
		}
	}

	public void throwoff ()
	{
		if (levelnoscript.levelnosscript.levelno == 24) 
		{
			pl.CurrentHP--;
		}
		else
		{
			pl.CurrentHP -= 5;
		}
		if (!mpl.damagesprite.GetComponent<Animator> ().GetCurrentAnimatorStateInfo (0).IsName ("damageanim")) 
		{
			mpl.damagesprite.GetComponent<Animator> ().Play ("damageanim");
		}

		head.SetActive (false);
	}
}
