using UnityEngine;

/// <summary>
/// Holds no behaviour; it exists only to be attached to a GameObject.
/// </summary>
public class sexylady10levelscript : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
