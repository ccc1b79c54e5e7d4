using UnityEngine;

/// <summary>
/// Level 12: fog on, won when every enemy under flow12 is gone.
/// </summary>
public class level12script : MonoBehaviour {

	public GameObject flow12;
	// Use this for initialization
	void Start () {
		RenderSettings.fog=true;
	}
	
	// Update is called once per frame
	void Update () {
		if(flow12.transform.childCount<=0){
			PlayerPrefs.SetString("winorloose","win");
			PlayerPrefs.SetInt("levelcount",PlayerPrefs.GetInt("levelcount")+1);
			Application.LoadLevel("gameendscene");
		}
	}
}
