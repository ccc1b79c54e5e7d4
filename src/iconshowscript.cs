/*
 * Spawns the icon prefab at the first contact point, turned to its normal, whenever a
 * zombie-tagged object hits this one.
 */
using UnityEngine;

public class iconshowscript : MonoBehaviour {

	public GameObject icon;
	// Use this for initialization
	void Start () {
	}

	public void OnCollisionEnter(Collision col){
		Debug.Log(col.gameObject.tag);
		if(col.gameObject.tag=="zombie"){
			ContactPoint con = col.contacts[0];
			Quaternion rot = Quaternion.FromToRotation(Vector3.up,con.normal);
			Vector3 pos = con.point;
			Instantiate (icon,pos,rot);
		}
	}
}
