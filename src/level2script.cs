/*
 * Drives a staged level: the two splines move while okgo2 is false, and are paused with hmmoving
 * set to notmoving while it is true. Groups one2 to five2 are chained, so emptying one of its
 * children hides it and shows the next, with one2 waiting 2.5 seconds via twotwo. The stop methods
 * pause the splines and set okgo2, and thirdstop shows six2, whose emptying wins the level.
 */
using UnityEngine;

public class level2script : MonoBehaviour {

	public GameObject one2;
	public GameObject two2;
	public GameObject three2;
	public GameObject four2;
	public GameObject five2;
	public GameObject six2;
	public MouseController player2mouse;

	public SWS.splineMove spline2;
	public SWS.splineMove spline12;
	public bool okgo2;

	private int i;

	public void Awake()
	{
		player2mouse.enabled = false;
	}

	void Start () 
	{
		player2mouse.enabled = true;
		spline2.GetComponentInParent<MouseController> ().enabled = false;
		spline2.GetComponentInParent<MouseController> ().enabled = true;
		okgo2 = true;

	}

	public void twotwo ()
	{
		two2.SetActive (true);
	}
	
	// Update is called once per frame
	void Update ()
	{

		// okgo2 true means stopped; the spline state and hmmoving are rewritten every frame from
		// it.
		if (!okgo2)
		{
			spline12.Resume ();
			spline2.Resume ();
			PlayerPrefs.SetString ("hmmoving", "moving");
		}
		else
		{
			spline12.Pause ();
			spline2.Pause ();
			PlayerPrefs.SetString ("hmmoving", "notmoving");
		}

		if (one2.activeSelf)
		{
			
			if (one2.transform.childCount <= 0) 
			{
				okgo2 = false;
				one2.SetActive (false);
				Invoke ("twotwo", 2.5f);
			}
		}
		if (two2.activeSelf) 
		{
			if (two2.transform.childCount <= 0) 
			{
				okgo2 = false;
				two2.SetActive (false);
				three2.SetActive (true);
			}
		}
		if (three2.activeSelf) 
		{
			if (three2.transform.childCount <= 0) 
			{
				okgo2 = false;
				three2.SetActive (false);
				four2.SetActive (true);
			}
		}
		if (four2.activeSelf) 
		{
			if (four2.transform.childCount <= 0) 
			{
				okgo2 = false;
				four2.SetActive (false);
				five2.SetActive (true);
			}
		}
		if (five2.activeSelf) 
		{
			if (five2.transform.childCount <= 0) 
			{
				// five2 activates nothing; the next group, six2, comes only from thirdstop.
				okgo2 = false;
				five2.SetActive (false);
			}
		}
		if (six2.activeSelf) 
		{
			if (six2.transform.childCount <= 0) 
			{
				okgo2 = false;
				six2.SetActive (false);
				PlayerPrefs.SetString ("winorloose", "win");
				PlayerPrefs.SetInt ("levelcount", PlayerPrefs.GetInt ("levelcount") + 1);
				Application.LoadLevel ("gameendscene");
			}
		}

	}

	public void firststop ()
	{
		// Only the first call sets okgo2; on later calls okgo2 may stay false, so Update resumes
		// the splines on the next frame and the pause lasts one frame.
		if (i == 0)
		{
			okgo2 = true;
			i = 1;
		}
		spline2.Pause ();
		spline12.Pause ();
		PlayerPrefs.SetString ("hmmoving", "notmoving");
	}

	public void secondstop ()
	{
		okgo2 = true;
		spline2.Pause ();
		spline12.Pause ();
		PlayerPrefs.SetString ("hmmoving", "notmoving");
	}

	public void thirdstop ()
	{
		six2.SetActive (true);
		okgo2 = true;
		spline2.Pause ();
		spline12.Pause ();
		PlayerPrefs.SetString ("hmmoving", "notmoving");
	}

}
