using UnityEngine;

/// <summary>
/// Waypoint events for a level 15 zombie.
/// </summary>
public class level15zombiescript : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// After its first leg the zombie runs at speed 2.
	/// </summary>
	public void zomway1reached(){
		gameObject.GetComponent<SWS.splineMove>().ChangeSpeed(2);
		gameObject.GetComponent<Animator>().Play("run");
	}
}
