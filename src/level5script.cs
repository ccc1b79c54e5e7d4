using UnityEngine;

/// <summary>
/// Level 5 controller: each spline waypoint event shows the next flow; flow1 is shown elsewhere.
/// </summary>
public class level5script : MonoBehaviour {

	public GameObject flow1;
	public GameObject flow2;
	public GameObject flow3;
	public GameObject flow4;
	public GameObject flow5;
	public GameObject flow6;
	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}

	public void way9reaches ()
	{
		flow2.SetActive (true);
	}

	public void way12reaches ()
	{
		flow3.SetActive (true);
	}

	public void way14reaches ()
	{
		flow4.SetActive (true);
	}

	public void way17reaches ()
	{
		flow5.SetActive (true);
	}

	public void way19reaches ()
	{
		flow6.SetActive (true);
	}

	/// <summary>
	/// Once all six flows are empty the level is won.
	/// </summary>
	public void way20reaches ()
	{
		if (flow1.transform.childCount <= 0 && flow2.transform.childCount <= 0 && flow3.transform.childCount <= 0 && flow4.transform.childCount <= 0 && flow5.transform.childCount <= 0 && flow6.transform.childCount <= 0) 
		{
			PlayerPrefs.SetString ("winorloose", "win");
			PlayerPrefs.SetInt ("levelcount", PlayerPrefs.GetInt ("levelcount") + 1);
			Application.LoadLevel ("gameendscene");
		}
	}
}
