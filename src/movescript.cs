/*
 * Drives one zombie that moves along a spline mover or a NavMeshAgent toward goal, loses
 * zombiehealth to tracer hits, reacts with level-dependent hit animations and movement changes,
 * and stops to attack on touching the player. Update turns health at or below zero into the
 * one-time death sequence guarded by rip, after which clean counts the kill and destroys the
 * object. Every instance also repeats bosszombiekeka every 13 seconds, making boss-tagged zombies
 * on levels 3, 21 and 25 pause, scream and resume through screamover. Several steps use static
 * instances of other level scripts, and movesscript points at the most recently started instance.
 */
using UnityEngine;

public class movescript : MonoBehaviour {

	public Transform goal;
	Transform current;
	/// <summary>
	/// Zombie-tagged objects lose 20 per tracer hit, plus 30 more on levels 4, 24 and 26; boss
	/// zombies lose 10. Update treats zero or below as dead.
	/// </summary>
	public int zombiehealth;
	Transform traobj;
	Vector3 obj;

	public static movescript movesscript;
	public headshotscript headshotsscript;
	public GameObject  blood;

	public NavMeshAgent agent;
	int level=3;
	/// <summary>
	/// Boss gait saved before a scream, 0 for run and 1 for walk, so screamover can restore it on
	/// level 3.
	/// </summary>
	int i;
	public bool die;
	/// <summary>
	/// Stays true once the death sequence has started, so that sequence runs only once and later
	/// triggers no longer start attacks or shamble.
	/// </summary>
	public bool rip;
	/// <summary>
	/// Set when the attack starts; this class never clears it, and while it is true tracer hits no
	/// longer change the zombie's movement.
	/// </summary>
	public bool shooting;
	public bool anothershooting;
	bool norepeat;
	void Start () 
	{

		movesscript=this;
		traobj=gameObject.transform;

		agent=GetComponent<NavMeshAgent>();


		// Level 14 steers the agent from Update every frame, so no destination is set here;
		// elsewhere only an existing, enabled agent gets one.
		if(levelnoscript.levelnosscript.levelno==14) {}
		else if(agent!=null && agent.enabled==true)
		agent.destination=goal.position;
		obj=goal.position;


		Invoke ("bosszombiekeka", 0f);

	}
	public	void bosszombiekeka()
	{
		// Rescheduled first, so every instance repeats this check every 13 seconds from Start
		// onward; only boss-tagged objects on levels 3, 21 and 25 act on it.
		Invoke ("bosszombiekeka", 13f);
if (levelnoscript.levelnosscript.levelno==3 || levelnoscript.levelnosscript.levelno==21 || levelnoscript.levelnosscript.levelno==25) {if	(gameObject.tag=="bosszombie"){
// Level 3 uses bossspline, 25 bozzspline and 21 bossspline21; the spline stays paused until
// screamover runs 2.2 seconds later.
if(levelnoscript.levelnosscript.levelno==3) level3script.level3sscript.bossspline.Pause();
else if(levelnoscript.levelnosscript.levelno==25) level25script.levels25script.bozzspline.Pause();
else level21script.level21sscript.bossspline21.Pause();

	if (gameObject.GetComponent<Animator> ().GetCurrentAnimatorStateInfo (0).IsName ("run")) {

		i = 0;
	} else if (gameObject.GetComponent<Animator> ().GetCurrentAnimatorStateInfo (0).IsName ("walk")) {
		i = 1;
	}

	


			if(levelnoscript.levelnosscript.levelno==3)
				{
				level3script.level3sscript.bossspline.GetComponent<Animator> ().Play ("scream");
											if (gameObject.GetComponent<AudioSource> () != null) {
												gameObject.GetComponent<AudioSource> ().Play ();
																							}
				}
			else if(levelnoscript.levelnosscript.levelno==21)
				{
				level21script.level21sscript.bossspline21.GetComponent<Animator> ().Play ("scream");
											if (gameObject.GetComponent<AudioSource> () != null) {
												gameObject.GetComponent<AudioSource> ().Play ();
																							}
				}
			else if(levelnoscript.levelnosscript.levelno==25)
				{
				level25script.levels25script.bozzspline.GetComponent<Animator> ().Play ("scream");
											if (gameObject.GetComponent<AudioSource> () != null) {
												gameObject.GetComponent<AudioSource> ().Play ();
																							}
				}

				
		Invoke("screamover",2.2f);

		}

		}
	}

	public void screamover()
	{
		// Level 21 turns root motion on and turnrootoff clears it one second later; level 25 only
		// schedules the clear.
		if (levelnoscript.levelnosscript.levelno == 3) {level3script.level3sscript.bossspline.Resume();	}
		else if(levelnoscript.levelnosscript.levelno == 21) 
			{
		
		gameObject.GetComponent<Animator>().applyRootMotion = true;
		Invoke("turnrootoff", 1f);


		level21script.level21sscript.bossspline21.Resume();
		}
		else if(levelnoscript.levelnosscript.levelno == 25) 
			{
		
		Invoke("turnrootoff", 1f);
		level25script.levels25script.bozzspline.Resume();
		}

			// Only level 3 restores the saved gait; for example a boss caught walking (i = 1) goes
			// back to walk rather than staying in scream.
			if(i==0 && levelnoscript.levelnosscript.levelno == 3) {
							level3script.level3sscript.bossspline.GetComponent<Animator>().Play("run");
																}
			if(i==1 && levelnoscript.levelnosscript.levelno == 3) {
							level3script.level3sscript.bossspline.GetComponent<Animator>().Play("walk");
																}
																
	}
	public void destdecl()
	{
				agent.destination=goal.position;
	}
	public void notcome()
	{
	// A zombie only starts its attack while donehere is false or it has no head script.
	if (headshotsscript==null || !(headshotsscript.donehere))
		{
			shooting=true;
			gameObject.GetComponent<Animator>().Play("shoot");
			
			
		}
		
		
	}
	
	public void turnrootoff()
	{
		
		gameObject.GetComponent<Animator>().applyRootMotion = false;
}


	void Update () 
	{
		if(levelnoscript.levelnosscript.levelno==4) { }
		// The agent is re-aimed at goal every frame so it follows a moving goal; health of exactly
		// 0 still chases, only negative health stops it.
		if(levelnoscript.levelnosscript.levelno==14) 
		{	
			if (zombiehealth>=0) {agent.destination=goal.position;}
			else {agent.Stop();}
		}


		// With a head script attached, running out of health only counts as death while donehere
		// is false.
		if (headshotsscript!=null)
		{
		if(!die && zombiehealth<=0  && headshotsscript.donehere==false){
		die=true;
		}
		}
		else{
		
			if(!die && zombiehealth<=0){
		die=true;
			
	
		}
		}
		
		// The agent and spline mover are switched off so the body stays where it fell while
		// bodyhit plays.
		if(die==true && rip==false)
		{
			
			rip=true;
			
			gameObject.GetComponent<Animator>().Play("bodyhit");
			if(level14script.level14sscript!=null)
			{
				
				level14script.level14sscript.okgos14=false;
				
			}

			if(gameObject.GetComponent<NavMeshAgent>()!=null)
			gameObject.GetComponent<NavMeshAgent>().enabled=false;
                if(gameObject.GetComponent<SWS.splineMove>()!=null)
                {
                        gameObject.GetComponent<SWS.splineMove>().ChangeSpeed(0);
                        gameObject.GetComponent<SWS.splineMove>().enabled=false;
                }
			
			die=false;
			if(gameObject.tag=="zombie") Invoke("clean",2f); else Invoke("clean",4f);
			
		}
		
	}
	public void clean()
	{

		#region killscount


		// GetInt returns 0 for a missing key, so the first recorded kill stores 1.
		PlayerPrefs.SetInt("killscount",PlayerPrefs.GetInt("killscount")+1);
		#endregion

		Destroy(gameObject);
	}
	public void nowthrow()
	{
		level4script.level4sscript.throwns();
	}


	void OnCollisionEnter(Collision col)
	{


		#region allcollisionwithzombie1


		if (gameObject.tag=="zombie")//true on all zombies
			
			
		{
			// Contact with a "help" object reloads the "Demo1" scene.
			if(col.gameObject.tag=="help")
			{
				
				gameObject.GetComponent<Animator>().Play("shoot");
				
				Application.LoadLevel("Demo1");
			}
			
			if(col.gameObject.tag=="tracer" && zombiehealth>0)
			{
#region REST

				// Worked example: a zombie at 100 health hit once on these levels drops to 100 -
				// 30 - 20 = 50, against 80 elsewhere.
				if (levelnoscript.levelnosscript.levelno==4 || levelnoscript.levelnosscript.levelno==24 || levelnoscript.levelnosscript.levelno==26 )
				{
					if(levelnoscript.levelnosscript.levelno==26) 
					{
						zombiehealth=zombiehealth-30;
					}
					else
				{
					Invoke("nowthrow",1.3f);
					zombiehealth=zombiehealth-30;
				}
			}
#endregion
         
                // Added on the first hit, without gravity and with X and Y position and rotation
                // frozen, so contacts can only push the zombie along Z.
                if (gameObject.GetComponent<Rigidbody>() == null) {
                        gameObject.AddComponent<Rigidbody> ();
                        gameObject.GetComponent<Rigidbody> ().useGravity = false;
                        gameObject.GetComponent<Rigidbody> ().constraints = RigidbodyConstraints.FreezePositionX | RigidbodyConstraints.FreezePositionY;
                        gameObject.GetComponent<Rigidbody> ().freezeRotation = true;
                }


zombiehealth=zombiehealth-20;
			#region headshot&&naormalshot
				/////////while in headshots or no headshots
				if ((headshotsscript==null || headshotsscript.donehere==false))
			{
					
					// Without a levelmgr instance the new movement depends on the level; with one,
					// level 2 only plays walkhit2 and other levels can only switch to the agent.
					if(levelmgr.levelsmgr==null)
				{
				
				if(gameObject.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("run"))
				{
					gameObject.GetComponent<Animator>().Play("runhit");
					anothershooting=true;
					
					
				}
				
				if(gameObject.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("shamble"))
				{
					
					gameObject.GetComponent<Animator>().Play("walkhit");
					anothershooting=true;
				}
				
				// Movement changes only after a hit animation (now or on an earlier hit) and
				// before the zombie has started its attack.
				if( (shooting==false) && anothershooting==true)
				{
					
							// Spline speed by level: 1-4, 9, 20 and 25 get 3; 19 gets 7, since 20
							// already took the first case; 10-15, 22 and 23 get 5; level 5 gets 1;
							// any other level drops the spline and chases goal with the agent.
							if(( (levelnoscript.levelnosscript.levelno>8 && levelnoscript.levelnosscript.levelno<16) || (levelnoscript.levelnosscript.levelno>0 && levelnoscript.levelnosscript.levelno <5)) ||
							   levelnoscript.levelnosscript.levelno==19 ||  levelnoscript.levelnosscript.levelno==20 ||
							   levelnoscript.levelnosscript.levelno==22 || levelnoscript.levelnosscript.levelno==23 || levelnoscript.levelnosscript.levelno==25)
					{
						if(	(levelnoscript.levelnosscript.levelno>0 && levelnoscript.levelnosscript.levelno <5)||
						    levelnoscript.levelnosscript.levelno==9 || levelnoscript.levelnosscript.levelno==20 || levelnoscript.levelnosscript.levelno==25)
						{
							
							if(gameObject.GetComponent<SWS.splineMove>()!=null)
							{
								gameObject.GetComponent<SWS.splineMove>().ChangeSpeed(3);
							}
							
						}
						
						else if(levelnoscript.levelnosscript.levelno==19 || levelnoscript.levelnosscript.levelno==20)
						{
							
							if(gameObject.GetComponent<SWS.splineMove>()!=null)
							{
								gameObject.GetComponent<SWS.splineMove>().ChangeSpeed(7);
							}
							
						}
						
						else
						{
							
							if(gameObject.GetComponent<SWS.splineMove>()!=null)
							{
								gameObject.GetComponent<SWS.splineMove>().ChangeSpeed(5);
							}
						}
					}
					
					
					else if(levelnoscript.levelnosscript.levelno==5)
					{
						
						if(gameObject.GetComponent<SWS.splineMove>()!=null)
						{
							gameObject.GetComponent<SWS.splineMove>().ChangeSpeed(1);
						}
						
						
						
					}


					else
					{
						
						if(gameObject.GetComponent<SWS.splineMove>()!=null)
						{
							
							
							
							gameObject.GetComponent<SWS.splineMove>().Stop();
							if(agent!=null)
							{
							agent.enabled=true;
							agent.destination=goal.position;
							agent.Resume();
						}
						}
					}
					gameObject.GetComponent<Animator>().Play("run");
				if (gameObject.GetComponent<NavMeshAgent>()!=null)
					gameObject.GetComponent<NavMeshAgent>().speed=4.5f;
					
					
					
					
				}
				
			}
				else if(levelmgr.levelsmgr!=null)
				{
					if(levelnoscript.levelnosscript.levelno==2)
					{
						if(gameObject.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("shamble"))
						{
							
							gameObject.GetComponent<Animator>().Play("walkhit2");
							anothershooting=true;
						}
					}
					else
					{
						if(gameObject.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("run"))
						{
							gameObject.GetComponent<Animator>().Play("runhit");
							anothershooting=true;
							
							
						}
						
						if(gameObject.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("shamble"))
						{
							
							gameObject.GetComponent<Animator>().Play("walkhit");
							anothershooting=true;
						}
						
						if( (shooting==false) && anothershooting==true)
						{
							
							
							
							if(gameObject.GetComponent<SWS.splineMove>()!=null)
							{
								
								
								
								gameObject.GetComponent<SWS.splineMove>().Stop();
								agent.enabled=true;
								agent.destination=goal.position;
								agent.Resume();
							}
							
							
							gameObject.GetComponent<Animator>().Play("run");
								gameObject.GetComponent<NavMeshAgent>().speed=4.5f;
							
							
							
							
						}

						
					}
					
				}

				Destroy (col.gameObject);

			}
			
			#region instantiateblood
			// Destroy takes effect at the end of the frame, so the contact data of the tracer
			// destroyed above can still be read.
			ContactPoint contact = col.contacts[0];
			Quaternion rot=Quaternion.FromToRotation(Vector3.up, contact.normal);
			Vector3 pos = contact.point;
			Instantiate(blood,pos,rot);
			Destroy (col.gameObject);
			#endregion
			
			#endregion
	}



			#endregion

		}
		////////////////////////////// while in bosszombie
		else if (gameObject.tag=="bosszombie")
			
			
		{	
			
			
			// Bosses lose 10 per hit, so a boss at 100 health drops to 90 on its first hit, which
			// already meets the below-100 condition for the scream.
			if(col.gameObject.tag=="tracer" && zombiehealth>0)
			{
				zombiehealth=zombiehealth-10;
				
				
			
				// Scream and walkhit only happen without a head script; damage and blood happen
				// either way.
				if ((headshotsscript==null))
			{
				
				
				
				if (shooting==false && (zombiehealth<100))
				{
					gameObject.GetComponent<Animator>().Play("scream");
					if(gameObject.GetComponent<AudioSource>()!=null)
					{gameObject.GetComponent<AudioSource>().Play();}
					
					
				}
				
				
				
				if (gameObject.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("walk"))
				{
					gameObject.GetComponent<Animator>().Play("walkhit");
					anothershooting=true;
					
					
				}
				Destroy (col.gameObject);
}
				
				
				
				ContactPoint contact = col.contacts[0];
				Quaternion rot=Quaternion.FromToRotation(Vector3.up, contact.normal);
				Vector3 pos = contact.point;
				Instantiate(blood,pos,rot);
				Destroy (col.gameObject);
			}
		}
		
	}
	
	void OnTriggerEnter (Collider coll)
	{
		
		
		if(coll.gameObject.tag=="lookandrun" && (headshotsscript==null || headshotsscript.donehere==false))
		{
			
			gameObject.GetComponent<Animator>().Play("run");
			GetComponent<NavMeshAgent>().speed=4.5f;
			
			
		}
		
		
		
		
		if(coll.gameObject.tag=="help")
		{
			gameObject.GetComponent<Animator>().Play("shoot");
			
			Application.LoadLevel("Demo1");
		}

		// Touching the player halts movement: on levels 15, 2 and 5 the spline is paused at speed
		// 1, elsewhere it is stopped, and an enabled agent is stopped and disabled.
		if(coll.gameObject.tag=="Player")
		{
			if(gameObject.GetComponent<Rigidbody>()==null)
			{


				gameObject.AddComponent<Rigidbody>();
				gameObject.GetComponent<Rigidbody>().useGravity=false;
				gameObject.GetComponent<Rigidbody>().constraints=RigidbodyConstraints.FreezePositionX | RigidbodyConstraints.FreezePositionY;
				gameObject.GetComponent<Rigidbody>().freezeRotation=true;
				
				
				
				}

			
			if(levelnoscript.levelnosscript.levelno==15 || levelnoscript.levelnosscript.levelno==2 || levelnoscript.levelnosscript.levelno==5)
			{
				if(gameObject.GetComponent<SWS.splineMove>()!=null)
				{
					
					
					
					gameObject.GetComponent<SWS.splineMove>().ChangeSpeed(1);
					gameObject.GetComponent<SWS.splineMove>().Pause();
				}
				
			}
			
			else
			{
				
				if(gameObject.GetComponent<SWS.splineMove>()!=null)
				{
					
					
					
					gameObject.GetComponent<SWS.splineMove>().Stop();
				}
			}
			
			if(agent!=null && agent.enabled==true)
			{
				agent.Stop();
				gameObject.GetComponent<NavMeshAgent>().enabled=false;

			}
			
			#region zombie attacks
			
			
			
			// On level 21 any living zombie attacks regardless of the head script; elsewhere the
			// head check applies and okgos14 is set when a level 14 instance exists.
			if(levelnoscript.levelnosscript.levelno==21 && rip==false)
			{
				shooting=true;
				gameObject.GetComponent<Animator>().Play("shoot");
			}
			
			else if((headshotsscript==null || headshotsscript.donehere==false) && rip==false)
			{
				shooting=true;
				gameObject.GetComponent<Animator>().Play("shoot");
				
				if(level14script.level14sscript!=null)
				{
					
					level14script.level14sscript.okgos14=true;
					
				}
			}
			#endregion
		}
	}
public void	hahhahaha()
	{
		if(gameObject.GetComponent<SWS.splineMove>()!=null)
		{
			
			
			
			gameObject.GetComponent<SWS.splineMove>().Stop();
			if(agent!=null)
			{
			agent.destination=goal.position;
			agent.Resume();}
		}
	}

	public void activelevel8zombie()
	{
		
		if(agent!=null)
		{
			agent.enabled=true;
		agent.destination=goal.position;
		}
	}
	
	
	
	
	
	
	
	/// <summary>
	/// Leaving the player resumes movement: the spline on levels 5, 2, 17, 21 and 25, the agent on
	/// level 14, with shamble only for zombies not yet dying.
	/// </summary>
	public void OnTriggerExit(Collider coll)
	{
		if(coll.gameObject.tag=="Player")
		{
			if(levelnoscript.levelnosscript.levelno==5 || levelnoscript.levelnosscript.levelno==2 || levelnoscript.levelnosscript.levelno==17 ||levelnoscript.levelnosscript.levelno==21 ||levelnoscript.levelnosscript.levelno==25 )
				
			{
				
				
				gameObject.GetComponent<SWS.splineMove>().Resume();
				if(!rip)gameObject.GetComponent<Animator>().Play("shamble");
			}
		
		if(levelnoscript.levelnosscript.levelno==14)
		{
			
			if(level14script.level14sscript!=null)
			{
				
				level14script.level14sscript.okgos14=true;
				
			}

			// A dead zombie's agent stays off, so the corpse does not move.
			if(!rip)agent.enabled=true;
			if(!rip)agent.Resume();
			if(!rip)gameObject.GetComponent<Animator>().Play("shamble");
			
		}
		}
	}
	
}
