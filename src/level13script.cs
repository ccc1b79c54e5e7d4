/*
 * Runs level 13 as a chain of stops on spline13. Update resumes the spline while okgos13 is false,
 * and the stop methods pause it and mark hmmoving notmoving. The entry zombie being destroyed
 * releases the player once, and so does each of nextflow13 and nextafterflow13 reaching zero
 * children, each guarded by its own bool. stopstill pauses the player and activates final; once
 * final has no children, the level is won and the end scene loads.
 */
using UnityEngine;

public class level13script : MonoBehaviour {

	public GameObject entryzombie13;
	public GameObject playerthirteen;
	public GameObject nextflow13;
	public GameObject nextafterflow13;
	public GameObject final;
	public SWS.splineMove spline13;
	
	/// <summary>
	/// Becomes true once entryzombie13 is destroyed, since Unity compares destroyed objects equal
	/// to null.
	/// </summary>
	bool entrydead13;
	bool entrynextflow;
	bool entrynextestflow;
	
	public bool okgos13;
	// Use this for initialization
	void Start () {
		PlayerPrefs.SetString("hmmoving","moving");
		playerthirteen.SetActive(true);
		spline13.GetComponentInParent<MouseController>().enabled=false;
		spline13.GetComponentInParent<MouseController>().enabled=true;
		// Lets physics rotate the player's Rigidbody in this level.
		playerthirteen.GetComponent<Rigidbody>().freezeRotation=false;
	}
	
	// Update is called once per frame
	void Update () {
		if(okgos13==false){
			spline13.Resume();
			PlayerPrefs.SetString("hmmoving","moving");
		}
		if(entryzombie13==null){
			if(entrydead13==false){
				okgos13=false;
				entrydead13=true;
			}
		}

		// A group that is empty from the start uses up its release on the first frame, when
		// okgos13 is already false.
		if(nextflow13.transform.childCount==0){
			if(entrynextflow==false){
				okgos13=false;
			}
			entrynextflow=true;
		}
		if(nextafterflow13.transform.childCount==0){
			if(entrynextestflow==false){
				okgos13=false;
			}
			entrynextestflow=true;
		}
		// final's inactive children count too, so it must hold zombies from the outset.
		if(final.transform.childCount<=0){
			PlayerPrefs.SetString("winorloose","win");
			PlayerPrefs.SetInt("levelcount",PlayerPrefs.GetInt("levelcount")+1);
			Application.LoadLevel("gameendscene");
		}
	}
	public void startstop13(){
		spline13.Pause(0);
		okgos13=true;
	}
	public void stoponce13(){
		nextflow13.SetActive(true);
		okgos13=true;
		spline13.Pause(0);
		PlayerPrefs.SetString("hmmoving","notmoving");
	}
	public void stoptwice13(){
		nextafterflow13.SetActive(true);
		okgos13=true;
		spline13.Pause(0);
		PlayerPrefs.SetString("hmmoving","notmoving");
	}
	public void startonce13(){
		okgos13=false;
		PlayerPrefs.SetString("hmmoving","moving");
		spline13.Resume();
	}
	public void stop13(){
		spline13.Pause(0);
		okgos13=true;
		if(PlayerPrefs.GetString("hmmoving")=="moving"){
			PlayerPrefs.SetString("hmmoving","notmoving");
		}
	}
	public void stopstill(){
		spline13.Pause(0);
		okgos13=true;
		if(PlayerPrefs.GetString("hmmoving")=="moving"){
			PlayerPrefs.SetString("hmmoving","notmoving");
		}
		final.SetActive(true);
	}
	public void activeflow13(){
		nextflow13.SetActive(true);
	}
	public void hmdone11(){
		if(PlayerPrefs.GetString("hmmoving")=="moving")
		{
			PlayerPrefs.SetString("hmmoving","notmoving");
		}
		okgos13=true;
	}
	public void reachedpoint132(){
		nextflow13.SetActive(true);
		okgos13=true;
		spline13.Pause(0);
		PlayerPrefs.SetString("hmmoving","notmoving");
	}
	public void activeendflow11(){
		okgos13=true;
	}
}
