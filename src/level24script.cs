using UnityEngine;

/// <summary>
/// Level 24: spins the blade in step with the player's rotation.
/// </summary>
public class level24script : MonoBehaviour {

	public GameObject blade;
	public GameObject pla24;
	private float iv;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	   // Rotation quaternion parts are used as Euler degrees, so the spin per frame is under 1
	   // degree per axis.
	   blade.transform.Rotate(blade.transform.rotation.x,pla24.transform.rotation.y,blade.transform.rotation.z);
	}
}
