/*
 * Passes the level from flow1 to flow2 once flow1 is active and empty, and wins the level when
 * flow2 has no children, loading the end scene.
 */
using UnityEngine;

public class level18script : MonoBehaviour {

	public GameObject flow1;
	public GameObject flow2;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(flow1.activeSelf){
			if(flow1.transform.childCount<=0){
				flow1.SetActive(false);
				flow2.SetActive(true);
			}
		}
		if(flow2.transform.childCount<=0){
			PlayerPrefs.SetString("winorloose","win");
			PlayerPrefs.SetInt("levelcount",PlayerPrefs.GetInt("levelcount")+1);
			Application.LoadLevel("gameendscene");
		}
	}
}
