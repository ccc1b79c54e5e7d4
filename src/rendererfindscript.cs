/*
 * Each frame while this renderer is visible and sound is "on", calls one of the parent
 * audiosscript's sound methods; stop is false while visible and true while off-screen.
 */
using UnityEngine;

public class rendererfindscript : MonoBehaviour {

	public bool stop;
	public static rendererfindscript renderfindsscript;
	// Use this for initialization
	void Start () {
		renderfindsscript = this;
	}
	
	// Update is called once per frame
	void Update () {
	
	
		if(gameObject.GetComponent<Renderer>().isVisible)
		{
			stop=false;
			if(gameObject.GetComponentInParent<movescript>()!=null)
			{
				
				// The choice follows the parent movescript's health: screamsound at 0 or below,
				// coughsound at 50 or below, otherwise thicksound or femalezombiesound by this
				// object's name; without a movescript only the name decides.
				if(gameObject.GetComponentInParent<movescript>().zombiehealth<=0)
				{
					if(PlayerPrefs.GetString("sound")=="on")
						gameObject.GetComponentInParent<audiosscript>().screamsound();
				}
				
				else if(gameObject.GetComponentInParent<movescript>().zombiehealth<=50)
				{
					if(PlayerPrefs.GetString("sound")=="on")
						gameObject.GetComponentInParent<audiosscript>().coughsound();
				}
				
				else if(gameObject.name=="male")
				{
					if(PlayerPrefs.GetString("sound")=="on")
						gameObject.GetComponentInParent<audiosscript>().thicksound();
				}
				else if(gameObject.name=="female")
				{
					if(PlayerPrefs.GetString("sound")=="on")
						gameObject.GetComponentInParent<audiosscript>().femalezombiesound();
				}
				
			}
			
			else  if(gameObject.name=="male")
			{
				if(PlayerPrefs.GetString("sound")=="on")
					gameObject.GetComponentInParent<audiosscript>().thicksound();
			}
			else if(gameObject.name=="female")
			{
				if(PlayerPrefs.GetString("sound")=="on")
					gameObject.GetComponentInParent<audiosscript>().femalezombiesound();
			}
			
		}
	
		else{stop=true;}


	}
	
	
}
