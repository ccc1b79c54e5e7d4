/*
 * Brings in waves: flow2, flow3 and flow4 each activate once the group before them is down to five
 * children or fewer, and flow4 with no children wins the level.
 */
using UnityEngine;

public class level19script : MonoBehaviour {

	public GameObject flow1;
	public GameObject flow2;
	public GameObject flow3;
	public GameObject flow4;
	// Use this for initialization
	void Start () {
		PlayerPrefs.SetString("hmmoving","notmoving");
	}
	
	// Update is called once per frame



	void Update () {
		if(flow1.transform.childCount<=5){
			flow2.SetActive(true);
		}
		if(flow2.transform.childCount<=5){
			flow3.SetActive(true);
		}
		if(flow3.transform.childCount<=5){
			flow4.SetActive(true);
		}

		if(flow4.transform.childCount<=0){
			PlayerPrefs.SetString("winorloose","win");
			PlayerPrefs.SetInt("levelcount",PlayerPrefs.GetInt("levelcount")+1);
			Application.LoadLevel("gameendscene");
		}
	}
}
