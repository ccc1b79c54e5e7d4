/*
 * Each frame, turns this object's AudioSource off or on from the saved "sound" preference; any
 * other value leaves it unchanged.
 */
using UnityEngine;

public class mainmenusingleaudioscript : MonoBehaviour {



    void Start()
    {
    }
	// Update is called once per frame
	void Update () 
    {
        if (PlayerPrefs.GetString("sound") == "off")
        {
            gameObject.GetComponent<AudioSource>().enabled = false;


        }
        if (PlayerPrefs.GetString("sound") == "on")
        {
            gameObject.GetComponent<AudioSource>().enabled = true;


        }
	}
}
