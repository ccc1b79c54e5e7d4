using UnityEngine;

public class weaponcontroller : MonoBehaviour {
	public GameObject[] weapons;
	// Use this for initialization
	void Start () {
		// Needs at least 6 entries in weapons; only index 2 starts active.
		for(int i=0;i<6;i++) {weapons[i].SetActive(false);}


        #region INITIALLEY INSTAGIING


		weapons[2].SetActive(true);
		#endregion

	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
