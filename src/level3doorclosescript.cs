using UnityEngine;

/// <summary>
/// Plays the door close animation once, 6.3 seconds after start.
/// </summary>
public class level3doorclosescript : MonoBehaviour {

	
	// Use this for initialization
	void Start () 
	{
		Invoke ("doorclosing", 6.3f);
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}

	public void doorclosing ()
	{

		gameObject.GetComponent<Animator>().Play("doorcloseanim");
		// Play takes effect on the next animator update, so this state check may still see the old
		// state in the same call.
		if (gameObject.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("doorcloseanim"))
		{
			Debug.Log("DOKVKN");
		}

	}
}
