/*
 * Runs level 11. The player rides spline11, which is resumed every frame while okgos11 is false,
 * and an entry zombie appears two seconds after Start. When that zombie's health reaches zero,
 * flow is activated once. When flow empties it is switched off and movement restarts through
 * startonce. stoponce shows flow2, pauses, and resumes after 2.5 seconds; once flow2 has no
 * children, the level is won and the end scene loads.
 */
using UnityEngine;

public class level11script : MonoBehaviour {

	public GameObject playereleven;
	public GameObject entryzombie;
	public GameObject flow;
	public GameObject flow2;

	public SWS.splineMove spline11;

	/// <summary>
	/// Makes the entry zombie's death start flow only once.
	/// </summary>
	bool entrydead;

	public GameObject[] allzombies11;

	public bool okgos11;
	// Use this for initialization
	void Start () {
		PlayerPrefs.SetString("hmmoving","moving");
		playereleven.SetActive(true);
		Invoke ("entrysettrue", 2f);
	}

	public void entrysettrue(){
		entryzombie.SetActive(true);
	}
	
	// Update is called once per frame
	void Update () {
		if(okgos11==false){
			spline11.Resume();
			PlayerPrefs.SetString("hmmoving","moving");
		}
		// Unity's null check also covers the entry zombie being destroyed; while it exists it must
		// carry a movescript.
		if(entryzombie!=null){
			if(entryzombie.GetComponent<movescript>().zombiehealth<=0 ){
				if(entrydead==false){
					activeflow11();
					okgos11=false;
					entrydead=true;
				}
			}
		}
		if(flow.activeSelf){
			if(flow.transform.childCount<=0){
				flow.SetActive(false);
				startonce();
			}
		}
		// flow2 is checked even while inactive, so it needs children from the start.
		if(flow2.transform.childCount<=0){
			PlayerPrefs.SetString("winorloose","win");
			PlayerPrefs.SetInt("levelcount",PlayerPrefs.GetInt("levelcount")+1);
			Application.LoadLevel("gameendscene");
		}
	}
	public void startstop(){
		spline11.Pause(0);
		okgos11=true;
		Invoke ("sart", 2f);
	}
	public void sart(){
		okgos11=false;
	}
	public void stoponce(){
		flow2.SetActive(true);
		okgos11=true;
		spline11.Pause(0);
		PlayerPrefs.SetString("hmmoving","notmoving");
		Invoke ("startonce", 2.5f);
	}
	public void startonce(){
		okgos11=false;
		PlayerPrefs.SetString("hmmoving","moving");
		spline11.Resume();
	}
	public void stop11(){
		spline11.Pause(0);
		okgos11=true;
		if(PlayerPrefs.GetString("hmmoving")=="moving"){
			PlayerPrefs.SetString("hmmoving","notmoving");
		}
	}
	public void activeflow11(){
		flow.SetActive(true);
	}
	public void hmdone11(){
		if(PlayerPrefs.GetString("hmmoving")=="moving")
		{
			PlayerPrefs.SetString("hmmoving","notmoving");
		}
		okgos11=true;
	}
	public void reachedpoint112(){
		if(PlayerPrefs.GetString("hmmoving")=="moving"){
			PlayerPrefs.SetString("hmmoving","notmoving");
		}
		spline11.Pause(0);
		okgos11=true;
	}
	public void activeendflow11(){
		flow2.SetActive(true);
	}
}
