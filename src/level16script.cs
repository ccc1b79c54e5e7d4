using UnityEngine;

/// <summary>
/// Level 16: shows the night overlay and is won when flow16 has no children.
/// </summary>
public class level16script : MonoBehaviour {

	public GameObject nightscreen;
	public GameObject flow16;
	// Use this for initialization
	void Start () {
		nightscreen.SetActive(true);
	}
	
	// Update is called once per frame


	void Update () {
		// Reaches the end scene on the first frame if flow16 begins empty.
		if(flow16.transform.childCount<=0){
			PlayerPrefs.SetString("winorloose","win");
			PlayerPrefs.SetInt("levelcount",PlayerPrefs.GetInt("levelcount")+1);
			Application.LoadLevel("gameendscene");
		}
	}
}
