/*
 * Runs level 17 as timed stops on spline17. start17 clears okgos17, and Update resumes or pauses
 * the spline every frame from that flag. Waypoint callbacks stop the player, bring in the mirror
 * zombie, the rat, bat and third groups or the fat zombie's spline, and schedule start17 to move
 * on. Each group releases the player once it is active and empty, and is switched off first so the
 * Invoke is queued only once. The level is won when yang's health reaches zero.
 */
using UnityEngine;

public class level17script : MonoBehaviour {

	public static level17script levels17script;
	public MouseController mou;
	public SWS.splineMove spline17;
	public GameObject mirrorzombie;
	public GameObject ratflow1;
	public GameObject fatzom;
	public GameObject batflow1;
	public GameObject hangfemale;
	public GameObject flow3;
	public GameObject yang;

	public bool okgos17;

	int i=0;
	public bool re6;
	// Use this for initialization
	void Start () {
		levels17script=this;
		mou.enabled=true;
		okgos17=true;
		Invoke ("start17", 2f);
		spline17.GetComponentInParent<MouseController>().enabled=false;
		spline17.GetComponentInParent<MouseController>().enabled=true;
	}

	public void start17(){
		okgos17=false;
	}
	
	// Update is called once per frame
	void Update () {
		if(okgos17==false){
			spline17.Resume();
			PlayerPrefs.SetString("hmmoving","moving");
		}else{
			spline17.Pause(0);
			PlayerPrefs.SetString("hmmoving","notmoving");
		}
		if(ratflow1.transform.childCount<=0 && ratflow1.activeSelf){
			ratflow1.SetActive(false);

			Invoke ("start17", 1f);
		}
		if(batflow1.transform.childCount<=0 && batflow1.activeSelf){
			batflow1.SetActive(false);

			Invoke ("start17", 0.51f);
		}
		if(flow3.transform.childCount<=0 && flow3.activeSelf){
			flow3.SetActive(false);

			Invoke ("start17", 0.51f);
		}
		if(yang.GetComponent<movescript>().zombiehealth<=0){
			PlayerPrefs.SetString("winorloose","win");
			PlayerPrefs.SetInt("levelcount",PlayerPrefs.GetInt("levelcount")+1);
			Application.LoadLevel("gameendscene");
		}
	   }
	public void comemirror(){
		mirrorzombie.SetActive(true);
	}
	public void reachedway3(){
		okgos17=true;
		Invoke ("comemirror", 3f);
		Invoke ("start17", 4f);
	}
	public void reachedway4(){
		okgos17=true;
		// If the mirror zombie is still alive here, the player stays stopped and the rat group is
		// not shown.
		if(mirrorzombie.GetComponent<movescript>().zombiehealth<=0){
			ratflow1.SetActive(true);
			Invoke ("start17", 1f);
		}
	}
	public void reachedway6(){
		re6=true;
		okgos17=true;
	}
	public void reachedway12(){
		fatzom.GetComponent<SWS.splineMove>().enabled=true;
	}
	public void reachedway15(){
		batflow1.SetActive(true);
		batflow1.GetComponentInChildren<SWS.splineMove>().enabled=true;
		// Stops the player four seconds after the bats come in; no restart is scheduled here.
		Invoke ("letsgoto18", 4f);
	}
	public void letsgoto18(){
		okgos17=true;
	}
	public void letsgoto22(){
		okgos17=true;
		flow3.SetActive(true);
	}
}
