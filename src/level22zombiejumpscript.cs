/*
 * Plays this zombie's jump animation when its waypoint callback fires.
 */
using UnityEngine;

public class level22zombiejumpscript : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}

	public void reachedway22level2pt(){
		gameObject.GetComponent<Animator>().Play("jump");
	}

}
