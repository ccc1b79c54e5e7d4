/*
 * Drives level 10's rail movement. While okgos is false, Update resumes the spline every frame and
 * marks hmmoving as moving, and the stop methods pause the spline and set okgos true. An active
 * startflow holds the player until all its children are gone. Once endflow has no children, the
 * level counts as won, the level counter goes up and the end scene loads.
 */
using UnityEngine;

public class level10script : MonoBehaviour {

	public GameObject pla;
	public GameObject startflow;
	public GameObject gollum;
	public GameObject gollumwalk;
	public GameObject sexylady;
	public GameObject endflow;
	public SWS.splineMove spline;

	public bool okgos;
	// Use this for initialization
	void Start () {
		PlayerPrefs.SetString("hmmoving","moving");
		pla.SetActive(true);
		// Turning the parent MouseController off and on makes Unity run its disable and enable
		// callbacks again at level start.
		spline.GetComponentInParent<MouseController>().enabled=false;
		spline.GetComponentInParent<MouseController>().enabled=true;
	}
	
	// Update is called once per frame
	void Update () {
		if(okgos==false){
			spline.Resume();
			PlayerPrefs.SetString("hmmoving","moving");
		}
		// Inactive children still count, but endflow must start with children or the level ends on
		// its first frame.
		if(endflow.transform.childCount<=0){
			PlayerPrefs.SetString("winorloose","win");
			PlayerPrefs.SetInt("levelcount",PlayerPrefs.GetInt("levelcount")+1);
			Application.LoadLevel("gameendscene");
		}
		// While startflow is active, okgos is forced true every frame, holding the player until
		// its last child is gone.
		if(startflow.activeSelf){
			okgos=true;
			if(startflow.transform.childCount==0){
				okgos=false;
				startflow.SetActive(false);
			}
		}
	}
	public void sexyladyanimchg(){
		spline.Pause(0);
		okgos=true;
		sexylady.GetComponent<Animator>().Play("standup");
	}
	public void moving10(){
		if(PlayerPrefs.GetString("hmmoving")=="notmoving"){
			PlayerPrefs.SetString("hmmoving","moving");
		}
		okgos=false;
	}
	public void stop10(){
		spline.Pause(0);


		okgos=true;
		if(PlayerPrefs.GetString("hmmoving")=="moving"){
			PlayerPrefs.SetString("hmmoving","notmoving");
		}
	}
	public void hmdone(){
		if(PlayerPrefs.GetString("hmmoving")=="moving")
		{
			PlayerPrefs.SetString("hmmoving","notmoving");
		}
		okgos=true;
	}
	
	public void reachedpoint2(){
		if(PlayerPrefs.GetString("hmmoving")=="moving"){
			PlayerPrefs.SetString("hmmoving","notmoving");
		}
		spline.Pause(0);
		okgos=true;
		gollumwalk.SetActive(true);
		gollum.SetActive(false);
	}
	public void activeendflow(){
		okgos=true;
		endflow.SetActive(true);
	}
}
