/*
 * Holds the current level number through a static reference and sets up the scene from it at
 * start: which single environment object is shown, whether fog is on, whether the health bar
 * appears, and an initial hmmoving value.
 */
using UnityEngine;

public class levelnoscript : MonoBehaviour {

	public int levelno;
	public GameObject bloodsprite;
	public GameObject healthbg;
	public GameObject healthfg;
	public static levelnoscript levelnosscript;
	public GameObject military;
	public GameObject ofc;
	public GameObject gravyyard;
	public GameObject river;
	public GameObject building;

	void Awake()
	{
		// Assigned in Awake so other scripts can read levelno from their Start methods, which run
		// after Awake.
		levelnosscript = this;
	}

	void Start () 
	{
		// && binds tighter than ||, so this reads as levels 1 to 4, or 18, or 21; for example,
		// level 3 shows military, while level 8 falls through to the final branch, which hides all
		// five environments.
		if (levelno>0 && levelno < 5 || levelno == 18 || levelno == 21) 
		{
			military.SetActive (true);
			ofc.SetActive (false);
			river.SetActive (false);
			gravyyard.SetActive (false);
			building.SetActive (false);
		} 
		else if (levelno > 4 && levelno < 8) 
		{
			military.SetActive (false);
			ofc.SetActive (true);
			river.SetActive (false);
			gravyyard.SetActive (false);
			building.SetActive (false);

		} 
		else if (levelno == 12 || levelno == 14 || levelno == 16) 
		{
			gravyyard.SetActive (true);
			military.SetActive (false);
			ofc.SetActive (false);
			river.SetActive (false);
			building.SetActive (false);
		} 
		else if (levelno == 19 || levelno == 20) 
		{
			river.SetActive (true);
			military.SetActive (false);
			ofc.SetActive (false);
			gravyyard.SetActive (false);
			building.SetActive (false);
		}
		else if(levelno == 22 || levelno == 24 || levelno == 25)
		{
			building.SetActive (true);
			river.SetActive (false);
			military.SetActive (false);
			ofc.SetActive (false);
			gravyyard.SetActive (false);
		}
		else 
		{
			river.SetActive (false);
			military.SetActive (false);
			ofc.SetActive (false);
			building.SetActive (false);
			gravyyard.SetActive (false);
		}
		// Levels 4, 22 and 26 start with hmmoving set to notmoving; other levels keep the stored
		// value.
		if (levelno == 4||levelno == 22 || levelno==26) 
		{
			PlayerPrefs.SetString ("hmmoving", "notmoving");
		}
		bloodsprite.GetComponent <UISprite> ().enabled = false;
		bloodsprite.GetComponent<Animator> ().Play ("damageanim");
		bloodsprite.GetComponent <UISprite> ().enabled = true;
		if(levelno==25 || levelno==24 || levelno==5)
		{
			RenderSettings.fog = true;
		}
		else
		{
			RenderSettings.fog = false;
		}
		if (levelno == 3 || levelno == 21 || levelno == 25) 
		{
			healthbg.SetActive (true);
			healthfg.SetActive (true);
		} 
		else 
		{
			healthbg.SetActive (false);
			healthfg.SetActive (false);
		}
	}
}
