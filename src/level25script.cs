/*
 * Runs a boss level: the level is won once the bozz object has no children left, and the helic
 * object is hidden shortly after its animator enters the blast state. The remaining public methods
 * are entry points that turn on flow groups, change the boss spline speed or trigger a throw.
 */
using UnityEngine;

public class level25script : MonoBehaviour {

	public static level25script levels25script;


	public GameObject pla25;
	public GameObject flow1;
	public GameObject flow2;
	public GameObject bozz;
	public GameObject helic;
	private int ko;
	public SWS.splineMove bozzspline;
	public SWS.splineMove pla25spline;


	// Use this for initialization
	void Start ()
	{
		PlayerPrefs.SetString ("hmmoving", "moving");
		levels25script = this;
		pla25.GetComponent<MouseController> ().enabled = true;
	}
	
	// Update is called once per frame
	void Update ()
	{
	
		if (bozz.transform.childCount == 0) 
		{
			
			PlayerPrefs.SetString ("winorloose", "win");
			
			PlayerPrefs.SetInt ("levelcount", PlayerPrefs.GetInt ("levelcount") + 1);
			
			Application.LoadLevel ("gameendscene");

		}
		if (ko == 0)
		{
			if (helic.GetComponent<Animator> ().GetCurrentAnimatorStateInfo (0).IsName ("blast")) 
			{
				// Set to 1 so the 0.8 second hide is scheduled once, not on every frame the blast
				// state stays current.
				ko = 1;
				Invoke ("blast", 0.8f);
			}
		}
		
	}

	public void blast ()
	{
		helic.SetActive (false);
		
	}

	public void reached5pt25level ()
	{
		
		flow1.SetActive (true);
		
	}

	public void reached10pt25level ()
	{
		
		flow2.SetActive (true);
		
	}

	public void changespeed2 ()
	{
		bozzspline.ChangeSpeed (2);
		
	}

	public void changespeed1 ()
	{
		bozzspline.ChangeSpeed (1);
		
	}

	public void came9 ()
	{
		if (helic.activeSelf) 
		{
			bozzspline.GetComponentInParent<Animator> ().Play ("throw");
			helic.GetComponent<Animator> ().Play ("helicthrow");
		}
		
	}

}
