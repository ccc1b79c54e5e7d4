/*
 * Ends the boss fight. When the active boss's health reaches zero, the boss is hidden and the
 * blast object is detached, shown, and each of its children given a Rigidbody. A tenth of a second
 * later, nowblast plays the blast animation and emits three particles. A second after that,
 * blasting hides the blast object, records the win and loads the end scene.
 */
using UnityEngine;

public class level21script : MonoBehaviour {

	public static level21script level21sscript;

	public SWS.splineMove bossspline21;
	public GameObject bosss;
	public GameObject blastblob;
	public GameObject chopper;
	public ParticleSystem blo;
	// Use this for initialization
	void Start () {
		level21sscript=this;
	}
	
	// Update is called once per frame
	void Update () {
		if(bosss.activeSelf){
			if(bosss.GetComponent<movescript>().zombiehealth<=0){
				blastblob.transform.position=blastblob.transform.position;
				blastblob.transform.parent=null;
				// Hiding the boss stops this check, so the blast sequence starts only once.
				bosss.SetActive(false);
				blastblob.SetActive(true);
				for(int i=0;i<blastblob.transform.childCount;i++){
					blastblob.transform.GetChild(i).gameObject.AddComponent<Rigidbody>();
				}
				Invoke ("nowblast", 0.1f);
			}
		}
	}

	public void nowblast(){
		blastblob.GetComponent<Animation>().Play("blast");
		blo.Emit(3);
		Invoke ("blasting",1f);
	}
	public void blasting(){
		blastblob.SetActive(false);
		PlayerPrefs.SetString("winorloose","win");
		PlayerPrefs.SetInt("levelcount",PlayerPrefs.GetInt("levelcount")+1);
		Application.LoadLevel("gameendscene");
	}
}
