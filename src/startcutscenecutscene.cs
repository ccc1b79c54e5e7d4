/*
 * Plays an opening cutscene by chaining timed Invokes with Update checks on animation states. Four
 * seconds in, police and zmocmngbg appear; once the police Animator reaches walk, its spline slows
 * to 0.3 and showblob runs a second later, playing the blob's kick and scream, blasting the wall
 * after 0.9 seconds and starting the bozz clip 3 seconds after that. Update also reveals and
 * starts the side characters around the blob's kick and scream, leading to the helicopter and man
 * cameras. startbite, startfall and gotogame are public entry points; startfall steps the female
 * through scream and death objects, ending with the police playing zombiescream.
 */
using UnityEngine;

public class startcutscenecutscene : MonoBehaviour {
	public GameObject female;
	public GameObject police;
	public GameObject femalescream;
	public GameObject femaledie;
	public GameObject cameraside;
	public GameObject camerafront;
	
	public GameObject beforewall;
	public GameObject blastwall;
	
	public GameObject camblob;
	public GameObject blobzom;
	
	public GameObject femaleside;
	public GameObject fatside;
	public GameObject desheli;
	public GameObject deshelico;
	
	public GameObject mancam;
	public GameObject man;

	public GameObject zmocmngbg;


	public AudioClip bghorrer;
		public AudioClip bozz;
		public AudioClip chopper;
		public AudioClip rock;
		public AudioClip zombiescream;
		public AudioClip bite;
		/// <summary>
		/// Guards showblob so it is scheduled once, although the police stays in walk for many
		/// frames.
		/// </summary>
		int i;
	// Use this for initialization
	void Start () {
	
				femaleside.SetActive (false);
		fatside.SetActive (false);
		Invoke ("policeactive", 4f);
	}
public	void policeactive()
	{
		police.SetActive (true);
		zmocmngbg.SetActive (true);
	}
	public void showblob()
	{
	
		camblob.SetActive (true);
		police.GetComponent<AudioSource> ().Stop ();
		blobzom.GetComponent<Animation> ().Play ("kick");
		blobzom.GetComponent<Animation> ().PlayQueued ("scream");
		Invoke ("blastwalls", 0.9f);

	}
	public void blastwalls()
	{

		beforewall.SetActive (false);
		blastwall.transform.parent = null;
		blastwall.SetActive (true);
		Invoke ("BOZZSCEAM", 3f);


		}

		public void BOZZSCEAM()
	{
		blobzom.GetComponent<AudioSource> ().enabled = true;
		blobzom.GetComponent<AudioSource> ().clip=bozz;
		blobzom.GetComponent<AudioSource> ().Play ();


		}
		public void showdesheli()
	{
		gameObject.GetComponent<AudioSource> ().enabled = false;
	
		desheli.SetActive (true);

		Invoke ("mancams", 7f);

	}
		public void mancams()
	{
		deshelico.GetComponent<AudioSource> ().Stop ();
		mancam.SetActive (true);
		man.SetActive (true);

	}
	// Update is called once per frame
	void Update () {
		// Both side characters start hidden, so this fires on the first frame kick plays: they
		// appear standing still at spline speed 0 and showdesheli follows 6 seconds later.
		if (femaleside.activeSelf == false && fatside.activeSelf == false) {
			if (blobzom.GetComponent<Animation> ().IsPlaying ("kick")) {
				femaleside.SetActive (true);
				fatside.SetActive (true);
				Invoke ("showdesheli", 6f);
				femaleside.GetComponent<SWS.splineMove> ().ChangeSpeed (0);
				fatside.GetComponent<SWS.splineMove> ().ChangeSpeed (0);
			}

		}
		// While the blob's scream plays, the side characters get their Animators enabled and move
		// at spline speed 1, and idle is queued to follow the scream.
		if(blobzom.GetComponent<Animation>().IsPlaying("scream")){
femaleside.GetComponent<Animator>().enabled=true;
	fatside.GetComponent<Animator>().enabled=true;
		femaleside.GetComponent<SWS.splineMove> ().ChangeSpeed (1);
		fatside.GetComponent<SWS.splineMove> ().ChangeSpeed (1);
blobzom.GetComponent<Animation>().PlayQueued("idle");
		}
		

		if (police.GetComponent<Animator> ().GetCurrentAnimatorStateInfo (0).IsName ("walk")) {

			police.GetComponent<SWS.splineMove> ().ChangeSpeed (0.3f);
			police.GetComponent<SWS.splineMove> ().Resume();
			if(i==0)
			{
				i=1;
				
				Invoke ("showblob", 1f);
			}
		}
		
		
		// When the side camera reaches its hmm state, view switches to the front camera.
		if (cameraside.activeSelf == true) {
				if (cameraside.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("hmm"))
				{
					cameraside.SetActive(false);
					camerafront.SetActive(true);
				}
		}
	}
	public void startbite()
	{



		police.GetComponent<AudioSource> ().clip = bite;
		police.GetComponent<AudioSource> ().Play ();

		police.GetComponent<SWS.splineMove> ().Pause ();
		police.GetComponent<Animator> ().Play ("bite");
	


	}

	public void startfall()
	{

		Invoke ("nowfall", 1f);
	
	}
	public void nowfall()
	{
		female.SetActive (false);
		femalescream.SetActive (true);
		Invoke ("dienow", 2f);
		}
		public void dienow()
	{
		femalescream.SetActive (false);
		femaledie.SetActive (true);
	Invoke ("PLay", 2f);
		}

		public void PLay()
	{
		police.GetComponent<AudioSource> ().clip = zombiescream;
		police.GetComponent<AudioSource> ().Play ();


	}
	public void gotogame()
	{
	Application.LoadLevel ("Demo1");
	}
}
