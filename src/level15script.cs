/*
 * Runs level 15 along spline15. Update resumes the spline while okgos15 is false and pauses it
 * otherwise, rewriting hmmoving on every frame. Movement begins two seconds after Start through
 * startonce15, and the gollum's spline stays paused until reached1315 resumes it. Each of the
 * first three flow groups releases the player once it is active and empty, then is switched off.
 * checkgo and checkgo2 let the player pass a point only if the matching group is already empty.
 * reached2315 stops at the fourth group, starts the door animator, raises the spline speed and
 * resumes after three seconds; forthflow15 empty wins the level.
 */
using UnityEngine;

public class level15script : MonoBehaviour {

	public GameObject player15;
	public GameObject firstslow15;
	public GameObject secondflow15;
	public GameObject thirdflow15;
	public GameObject gollum;
	public GameObject forthflow15;
	public GameObject door;
	public SWS.splineMove spline15;
	
	bool entrydead15;
	bool entrynextflow15;
	bool entrynextestflow15;
	
	public bool okgos15;

	public void Awake(){
		player15.GetComponent<MouseController>().enabled=true;
		okgos15=true;
	}
	// Use this for initialization
	void Start () {
		PlayerPrefs.SetString("hmmoving","moving");
		Invoke ("startonce15", 2f);
		gollum.GetComponent<SWS.splineMove>().Pause(0);
		spline15.GetComponentInParent<MouseController>().enabled=false;
		spline15.GetComponentInParent<MouseController>().enabled=true;
	}
	
	// Update is called once per frame
	void Update () {
		if(okgos15==false){
			spline15.Resume();
			PlayerPrefs.SetString("hmmoving","moving");
		}else{
			spline15.Pause(0);
			PlayerPrefs.SetString("hmmoving","notmoving");
		}

		// Switching the group off after release keeps this block from firing on later frames.
		if(firstslow15.activeSelf){
			if(firstslow15.transform.childCount==0){
				okgos15=false;
				PlayerPrefs.SetString("hmmoving","moving");
				spline15.Resume();
				firstslow15.SetActive(false);
			}
		}
		if(secondflow15.activeSelf){
			if(secondflow15.transform.childCount==0){
				okgos15=false;
				PlayerPrefs.SetString("hmmoving","moving");
				spline15.Resume();
				secondflow15.SetActive(false);
			}
		}
		if(thirdflow15.activeSelf){
			if(thirdflow15.transform.childCount==0){
				okgos15=false;
				PlayerPrefs.SetString("hmmoving","moving");
				spline15.Resume();
				thirdflow15.SetActive(false);
			}
		}

		// This win check ignores whether forthflow15 is active, so the group must start with
		// children.
		if(forthflow15.transform.childCount<=0){
			PlayerPrefs.SetString("winorloose","win");
			PlayerPrefs.SetInt("levelcount",PlayerPrefs.GetInt("levelcount")+1);
			Application.LoadLevel("gameendscene");
		}
	}
	public void startstop15(){
		spline15.Pause(0);
		okgos15=true;
	}
	
	public void stoponce15(){


		okgos15=true;
		spline15.Pause(0);
		PlayerPrefs.SetString("hmmoving","notmoving");
	}
	public void stoptwice15(){


		okgos15=true;
		spline15.Pause(0);
		PlayerPrefs.SetString("hmmoving","notmoving");
	}
	public void startonce15(){
		player15.GetComponent<MouseController>().enabled=true;
		okgos15=false;
		PlayerPrefs.SetString("hmmoving","moving");
		spline15.Resume();
	}

	public void stop15(){
		spline15.Pause(0);
		okgos15=true;
		if(PlayerPrefs.GetString("hmmoving")=="moving"){
			PlayerPrefs.SetString("hmmoving","notmoving");
		}
	}
	public void activeflow13(){
	}

	public void reachedpoint152(){
		okgos15=true;
		spline15.Pause(0);
		PlayerPrefs.SetString("hmmoving","notmoving");
	}
	public void checkgo(){
		if(firstslow15.transform.childCount!=0){
				spline15.Pause(0);
				okgos15=true;
				PlayerPrefs.SetString("hmmoving","notmoving");
		}else{
				okgos15=false;
				PlayerPrefs.SetString("hmmoving","moving");
				spline15.Resume();
		}
	}
	/// <summary>
	/// Activating secondflow15 first means an empty group lets the player straight through;
	/// otherwise the Update check releases the player once it empties.
	/// </summary>
	public void checkgo2(){
		secondflow15.SetActive(true);
		if(secondflow15.transform.childCount!=0){
			spline15.Pause(0);
			okgos15=true;
			PlayerPrefs.SetString("hmmoving","notmoving");
		}else{
			okgos15=false;
			PlayerPrefs.SetString("hmmoving","moving");
			spline15.Resume();
		}
	}
	public void reached1315(){
		gollum.GetComponent<SWS.splineMove>().Resume();
	}
	public void reached1615(){
		thirdflow15.SetActive(true);
	}
	public void reached2315(){
		spline15.Pause(0);
		okgos15=true;
		forthflow15.SetActive(true);
		PlayerPrefs.SetString("hmmoving","notmoving");
		Invoke ("startonce15", 3f);
		// The new speed applies to the movement that startonce15 resumes three seconds later.
		spline15.ChangeSpeed(3);
		door.GetComponent<Animator>().enabled=true;
	}
}
