using UnityEngine;

public class wennolevelscript : MonoBehaviour {

	public GameObject[] allzombies;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		// Scans the scene each frame; once no "zombie"-tagged objects remain, the win is saved,
		// the level count goes up and the results scene loads. Boss-tagged zombies are not
		// counted.
		allzombies = GameObject.FindGameObjectsWithTag("zombie");
		if(allzombies.Length<=0)
		{
		PlayerPrefs.SetString("winorloose","win");
		PlayerPrefs.SetInt("levelcount",PlayerPrefs.GetInt("levelcount")+1);
		Application.LoadLevel("gameendscene");
		}
	
	}
}
