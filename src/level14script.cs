/*
 * Holds the player still for one second, then starts spline14 and hands control to okgos14. Update
 * resumes the spline while that flag is false and pauses it otherwise, writing hmmoving to match
 * on every frame. The level is won when flow14 has no children.
 */
using UnityEngine;

public class level14script : MonoBehaviour {

	public GameObject player14;
	public GameObject flow14;
	public SWS.splineMove spline14;

	/// <summary>
	/// Set in Awake so headshotscript can reach it; a headshot clears okgos14 and gets the player
	/// moving again.
	/// </summary>
	public static level14script level14sscript;

	public bool okgos14;

	public void Awake(){
		level14sscript=this;
		player14.SetActive(true);
		player14.GetComponent<MouseController>().enabled=false;
		okgos14=true;
	}
	
	public void startonce14(){
		player14.GetComponent<MouseController>().enabled=true;
		spline14.StartMove();
		okgos14=false;
		spline14.GetComponentInParent<MouseController>().enabled=false;
		spline14.GetComponentInParent<MouseController>().enabled=true;
	}
	// Use this for initialization
	void Start () {
		Invoke ("startonce14",1);
	}
	
	// Update is called once per frame
	void Update () {
		if(okgos14==false){
			spline14.Resume();
			PlayerPrefs.SetString("hmmoving","moving");
		}else{
			spline14.Pause(0);
			PlayerPrefs.SetString("hmmoving","notmoving");
		}

	if(flow14.transform.childCount<=0){
				PlayerPrefs.SetString("winorloose","win");
				PlayerPrefs.SetInt("levelcount",PlayerPrefs.GetInt("levelcount")+1);
				Application.LoadLevel("gameendscene");
			}
		}
}
