/*
 * Runs level 23. The player's spline starts paused, Update resumes it while okgos23 is false, and
 * flow emptying releases the player. came1 stops the player and shows flow2. When flow2 empties,
 * yang is activated in its climb animation, with its spline disabled while it climbs. Yang's death
 * queues the win one second later.
 */
using UnityEngine;

public class level23script : MonoBehaviour {

	public SWS.splineMove pla23spline;
	private bool okgos23;
	public GameObject flow;
	public GameObject flow2;
	public GameObject yangzom;
	// yangdead keeps the win from being queued again on later frames.
	private bool yangdead;
	// Use this for initialization
	void Start () {
		pla23spline.GetComponentInParent<MouseController>().enabled=true;
		okgos23=true;
	}
	
	// Update is called once per frame
	void Update () {
		if(okgos23==false){
			pla23spline.Resume();
			PlayerPrefs.SetString("hmmoving","moving");
		}else{
			pla23spline.Pause(0);
			PlayerPrefs.SetString("hmmoving","notmoving");
		}
		if(flow.activeSelf){
			if(flow.transform.childCount==0){
				okgos23=false;
				flow.SetActive(false);
			}
		}

		if(yangzom!=null){
			// Disabling the spline while the climb state plays keeps yang from moving along its
			// path until the climb ends.
			if(yangzom.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("climb")){
				yangzom.GetComponent<SWS.splineMove>().enabled=false;
			}else{
				yangzom.GetComponent<SWS.splineMove>().enabled=true;
			}
		}
		if(flow2.activeSelf){
			if(flow2.transform.childCount==0){
				okgos23=false;
				flow2.SetActive(false);
				yangzom.SetActive(true);
				yangzom.GetComponent<Animator>().Play("climb");
			}
		}

		// Once yang dies the win follows a second later.
		if(yangzom.GetComponent<movescript>().zombiehealth<=0){
			if(yangdead==false){
				Invoke ("blasting23", 1f);
				yangdead=true;
			}
		}
	}
	public void came1(){
		okgos23=true;
		flow2.SetActive(true);
	}




	public void blasting23(){
		
		PlayerPrefs.SetString("winorloose","win");
		PlayerPrefs.SetInt("levelcount",PlayerPrefs.GetInt("levelcount")+1);
		Application.LoadLevel("gameendscene");
	}
}
