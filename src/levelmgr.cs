/*
 * Plays a level's opening cutscene, then hands over to gameplay in oknow, which destroys the
 * cutscene and activates the player and the first flow group. Start picks the delay from levelno:
 * levels 4 to 8 at once, level 3 after 7.3 seconds, level 2 via camon after 13.25 seconds in
 * total, and level 1 via a camera switch in nowgo after 15.4 seconds. Update then opens each later
 * flow group as the previous one falls below three children, and loads Demo1 when the last one is
 * empty.
 */
using UnityEngine;

public class levelmgr : MonoBehaviour 
{
	public GameObject[] flows;
	public static levelmgr levelsmgr;
	public string leveltype;
	public GameObject cam1;
	public GameObject cam2;
	public GameObject player;
	public GameObject startcut;

	void Awake()
	{
		
	}

	// Use this for initialization
	void Start () 
	{
		levelsmgr = this;
		player.SetActive (false);
		startcut.SetActive (true);
		cam1.SetActive (true);
		PlayerPrefs.SetString ("leveltype",leveltype);
		// Levels outside 1 to 8 schedule nothing here, so Start never leads to oknow for them.
		if (levelnoscript.levelnosscript.levelno >= 4 && levelnoscript.levelnosscript.levelno <= 8) 
		{
			Invoke ("oknow", 0);
		}
		if (levelnoscript.levelnosscript.levelno == 3) 
		{
			Invoke ("oknow", 7.3f);
		}
		if (levelnoscript.levelnosscript.levelno == 2) 
		{
			Invoke ("camon", 7.0f);
		}
		if (levelnoscript.levelnosscript.levelno == 1) 
		{
			cam2.SetActive (false);
			Invoke ("nowgo", 10.1f);
		}

	}
	public void nowgo ()
	{
		cam2.SetActive (true);
		cam1.SetActive (false);
		Invoke ("oknow", 5.3f);
	}

	public void camon ()
	{
		GameObject.FindGameObjectWithTag ("womentiedcam").GetComponent<Camera> ().enabled=true;
		Invoke ("oknow", 6.25f);
	}
	public void oknow ()
	{
		cam2.SetActive (false);
		Object.Destroy (startcut);
		player.SetActive (true);
		flows [0].SetActive (true);
		if (levelnoscript.levelnosscript.levelno == 2) {
			flows [0].transform.GetComponentInChildren<UnityEngine.NavMeshAgent> ().enabled = true;
			GameObject.FindGameObjectWithTag ("womentiedcam").GetComponent<Camera> ().enabled = false;
			GameObject.FindGameObjectWithTag ("womentiedcam").GetComponent<Camera> ().enabled = true;
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(flows.Length==2)
		{
			if(flows[0].transform.childCount<3)
			{
				flows[1].SetActive(true);
			}
			if(flows[1].transform.childCount==0)
			{
				Application.LoadLevel("Demo1");
			}
		}
		if(flows.Length==3)
		{
			if(flows[0].transform.childCount<3)
			{
				flows[1].SetActive(true);
			}
			if(flows[1].transform.childCount<3)
			{
				flows[2].SetActive(true);
			}
			if(flows[2].transform.childCount==0)
			{
				Application.LoadLevel("Demo1");
				Debug.Log("DOVNNVO");
			}
		}
	}
}
