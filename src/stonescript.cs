using UnityEngine;

/// <summary>
/// Holds no behaviour; it exists only to be attached to a GameObject.
/// </summary>
public class stonescript : MonoBehaviour {
	
	
	


	
} // class closing
