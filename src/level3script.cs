/*
 * Controls a level in which the player spline stays paused while okgo3 is true, until startnow3
 * clears it, resumes movement and disables the player's MouseController. The level is won when the
 * boss's movescript health drops to zero or below; other entry points show flow groups and switch
 * the boss between a faster run and a slower walk.
 */
using UnityEngine;

public class level3script : MonoBehaviour {

	public static level3script level3sscript;
	public GameObject flow1;
	public GameObject flow2;
	public GameObject boss3;
	public SWS.splineMove spline3move;
	public bool okgo3;
	public SWS.splineMove bossspline;

	// Use this for initialization
	void Start () 
	{
		level3sscript = this;
		okgo3 = true;
	}
	
	// Update is called once per frame
	void Update () 
	{

		if (!okgo3)
		{
			spline3move.Resume ();
			PlayerPrefs.SetString ("hmmoving", "moving");
		}
		else
		{
			spline3move.Pause ();
			PlayerPrefs.SetString ("hmmoving", "notmoving");
		}
		// Guards against a boss object that is unassigned or destroyed.
		if (boss3 != null)
		{
			if (boss3.GetComponent<movescript> ().zombiehealth <= 0) 
			{
				PlayerPrefs.SetString ("winorloose", "win");
				
				PlayerPrefs.SetInt ("levelcount", PlayerPrefs.GetInt ("levelcount") + 1);
				Application.LoadLevel ("gameendscene");

			}
		}
	
	}

	public void stopat10pt ()
	{
		flow1.SetActive (true);
	}

	public void startnow3 ()
	{
		okgo3 = false;
		spline3move.Resume ();
		spline3move.GetComponentInParent<MouseController> ().enabled = false;
	}

	public void reachedto22 ()
	{
		flow2.SetActive (true);
	}

	public void bossreached15pt ()
	{
		bossspline.ChangeSpeed (1f);
		bossspline.GetComponent<Animator> ().Play ("run");
	}

	public void bossreached23pt ()
	{
		bossspline.ChangeSpeed (0.6f);
		bossspline.GetComponent<Animator> ().Play ("walk");
	}

}
