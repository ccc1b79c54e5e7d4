/*
 * Runs a main menu in which the open panel is the integer PlayerPrefs key "menunum". Button
 * handlers write that key, and Update reads it every frame to show the matching panel and hide the
 * rest. PlayerPrefs also holds the persistent game state: gold, silver and gem balances, weapon
 * ownership flags, per-part upgrade counters, sound, music and sensitivity settings, mission
 * progress and a daily reward streak. Start seeds defaults on first run and picks today's reward
 * from the stored month and day, and Claim_Amount pays it out. Purchase handlers check a price
 * against a stored balance, deduct it, refresh the labels and advance counters, and playnow plays
 * sounds before loading the gameplay scene.
 */
using UnityEngine;
using System;

/// <summary>
/// All GameObject and array fields are assigned in the inspector. Handlers index the arrays
/// directly by stored counters, so each array must be long enough for every counter value the code
/// can reach.
/// </summary>
public class mainmenuplayscript : MonoBehaviour {
	/// <summary>
	/// The intro object is shown instead of menuui only on the launch that finds no "installed"
	/// flag.
	/// </summary>
	public GameObject startcut;
	public GameObject menuui;
	public GameObject coins;
	public GameObject menu;
	public GameObject options;
	public GameObject packages;
	public GameObject dailyreward;
	public GameObject gunselect;
	public GameObject upgrades;
	public GameObject arsenal;
	public GameObject missions;
	public GameObject rewardaccept;
	public GameObject golddeselect;
	public GameObject goldselect;
	public GameObject diamonddeselect;
	public GameObject diamondselect;
	public GameObject packdeselect;
	public GameObject packselect;
	/// <summary>
	/// Content groups for the packages panel. goldsel, diamonddsel and packsel each leave exactly
	/// one of the three active.
	/// </summary>
	public GameObject goldsprites;
	public GameObject diamondsprites;
	public GameObject packsprites;
	/// <summary>
	/// Weapon tiles on the gun select panel, shown or hidden by the ownership flags weapontwo
	/// through weaponfive. The first weapon has no flag check because it is granted at install.
	/// </summary>
	public GameObject weapon1;
	public GameObject weapon1chil;
	public GameObject weapon2;
	public GameObject weapon3;
	public GameObject weapon4;
	public GameObject weapon5;
	public GameObject weapon1deselect;
	public GameObject weapon1select;
	public GameObject weapon2deselect;
	public GameObject weapon2select;
	public GameObject weapon3deselect;
	public GameObject weapon3select;
	public GameObject weapon4deselect;
	public GameObject weapon4select;
	public GameObject weapon5deselect;
	public GameObject weapon5select;

	/// <summary>
	/// Hidden on every frame while the missions panel is open and shown again on every other panel.
	/// </summary>
	public GameObject bottombar;
	public GameObject stocksel;
	public GameObject stockdesel;
	public GameObject muzzlesel;
	public GameObject muzzledesel;
	public GameObject bulletsel;
	public GameObject bulletdesel;
	public GameObject scopesel;
	public GameObject scopedesel;
	public GameObject magsel;
	public GameObject magdesel;
	/// <summary>
	/// Upgrade panels, one per part. The show*sel methods leave at most one of them active, and a
	/// part whose counter has reached 6 keeps its panel hidden.
	/// </summary>
	public GameObject upgradestock;
	public GameObject upgrademuzzle;
	public GameObject upgradebullet;
	public GameObject upgradescope;
	public GameObject upgradepack;

	/// <summary>
	/// Selection highlights for the weapon that magazine upgrades apply to. pricemagupgradebtn
	/// reads which *sel object is active to decide which maxmags key to raise.
	/// </summary>
	public GameObject upgradeweaponsprite1desel;
	public GameObject upgradeweaponsprite1sel;
	public GameObject upgradeweaponsprite2desel;
	public GameObject upgradeweaponsprite2sel;
	public GameObject upgradeweaponsprite3desel;
	public GameObject upgradeweaponsprite3sel;
	public GameObject upgradeweaponsprite4desel;
	public GameObject upgradeweaponsprite4sel;
	public GameObject upgradeweaponsprite5desel;
	public GameObject upgradeweaponsprite5sel;

	/// <summary>
	/// Swapped by Update on the missions panel: bossarrows for every fifth level and mainarrows
	/// otherwise.
	/// </summary>
	public GameObject mainarrows;
	public GameObject bossarrows;

	public GameObject bossspriteactive;
	public GameObject bossspritenotactive;

	/// <summary>
	/// Highlight pairs on the arsenal panel, switched as a radio group by the *showdesel methods.
	/// </summary>
	public GameObject acrsel;
	public GameObject acrdesel;
	
	public GameObject m590sel;
	public GameObject m590desel;
	
	public GameObject rsasssel;
	public GameObject rsassdesel;
	
	public GameObject g36csel;
	public GameObject g36cdesel;
	
	public GameObject mp7sel;
	public GameObject mp7desel;
	
	/// <summary>
	/// Warnings for a short gold balance and a short gem balance. They are set by the buy methods
	/// and cleared by closeenoughspritres and by most arsenal selectors.
	/// </summary>
	public GameObject enoughmoney;
	public GameObject enoughdiamonds;
	
	/// <summary>
	/// Buy buttons, hidden once the matching ownership flag is 1, either after a purchase or when
	/// the weapon is selected again later.
	/// </summary>
	public GameObject buym560sprite;
	public GameObject buyrsasssprite;
	public GameObject buyg36csprite;
	public GameObject buym75sprite;
	
	public GameObject soundon;
	public GameObject soundoff;
	public GameObject musicon;
	public GameObject musicoff;
	/// <summary>
	/// Holds the UISlider for sensitivity. Its value is read and stored on each frame the options
	/// panel is open.
	/// </summary>
	public GameObject sensitivevalue;
	public GameObject tutorial;
	public GameObject start;
	public GameObject showupgradewarning;
	public GameObject shotsoundobject;
	
	/// <summary>
	/// Carries a ParticleSystem and an AudioSource, both played on every successful upgrade
	/// purchase.
	/// </summary>
	public GameObject coinmain;
	/// <summary>
	/// Shown and animated on the main menu only. Every other panel deactivates it.
	/// </summary>
	public GameObject so;

	//DailyReward

	string date_String;
	DateTime old_Month;
	DateTime New_Month;

	/// <summary>
	/// olddate takes the UTC time of the first-run reward. newdate is the UTC time at launch, and
	/// its Month and Day are compared with the stored "Month" and "Day".
	/// </summary>
	DateTime olddate; 
	DateTime newdate;
	DateTime StartTime;

	/// <summary>
	/// Gold amount picked by Start for today's reward. It stays at its default of 0 when Start
	/// picks none, so claiming then adds nothing.
	/// </summary>
	int dailycash;
	/// <summary>
	/// Reward day sprites. Indices 0 to 5 mark streak steps 0 to 5, and step 6 lights both 6 and 7,
	/// so the array needs at least eight entries.
	/// </summary>
	public GameObject[] Claim_Anount_Gob;
	public GameObject claim_Button;

	//DailyReward
	public GameObject[] upgradestocklist;
	/// <summary>
	/// Level objects per upgrade part, including upgradestocklist above. The upgrade counter (0 to
	/// 5) picks the one to show. Clearing loops run to priceupgradestocklist.Length, so each of
	/// these arrays must be at least that long.
	/// </summary>
	public GameObject[] upgrademuzzlelist;
	public GameObject[] upgradebulletlist;
	public GameObject[] upgradescopelist;
	public GameObject[] upgrademaglist;
	/// <summary>
	/// Weapon previews on gun select, indexed by the zero-based weapon number 0 to 4.
	/// </summary>
	public GameObject[] weaponshowlist;
	/// <summary>
	/// Mission number labels indexed by "levelcount". Only the entry for the current level is left
	/// active.
	/// </summary>
	public GameObject[] levelnolabel;
	/// <summary>
	/// Five mission backgrounds, one for each band of five levels.
	/// </summary>
	public GameObject[] citybglist;

	/// <summary>
	/// Gold prices indexed by the part's price counter, for example "pricestockupgradecount". That
	/// counter and the upgrade counter always advance together, so the n-th purchase reads entry n.
	/// </summary>
	public int[] priceupgradestocklist;
	public int[] priceupgrademuzzlelist;
	public int[] priceupgradebulletlist;
	public int[] priceupgradescopelist;
	public int[] priceupgrademaglist;
	
	/// <summary>
	/// Gem prices indexed by the same price counters as the gold lists. Paying in either currency
	/// therefore advances both lists for that part.
	/// </summary>
	public int[] diamondupgradestocklist;
	public int[] diamondupgrademuzzlelist;
	public int[] diamondupgradebulletlist;
	public int[] diamondupgradescopelist;
	public int[] diamondupgrademaglist;

	/// <summary>
	/// Upgrade warning gate: 0 until the warning has been shown on mission level 3 or 5, then 1 so
	/// the per-frame check in Update does not show it again. backandexit sets it back to 0 when
	/// leaving missions.
	/// </summary>
	private int ils;
	
	public UILabel goldcoin;
	public UILabel silvercoin;
	public UILabel gems;
	public UILabel missionlevelnolabel;

	void Start()
	{
		// -1 is Unity's SleepTimeout.NeverSleep, so the device screen stays on while the menu
		// runs.
		Screen.sleepTimeout =-1;
		// GetInt returns 0 for a missing key, so a fresh install takes this branch once. It shows
		// the intro and seeds 1000 gold, 10 silver and 10 gems, sound and music on, sensitivity 2
		// and ownership of the first weapon.
		if(PlayerPrefs.GetInt("installed")==0)
		{
			PlayerPrefs.SetInt("installed",1);
			startcut.SetActive(true);
			menuui.SetActive(false);
			PlayerPrefs.SetFloat("sensitivity",2f);
			// The slider step that maps to sensitivity 2.
			PlayerPrefs.SetFloat("sensitivityvalue",0.25f);
			PlayerPrefs.SetInt("gamesilvercash",10);
			PlayerPrefs.SetInt("gamegemcash",10);
			PlayerPrefs.SetInt("gamegoldcash",1000);
			PlayerPrefs.SetString("music","on");
			PlayerPrefs.SetString("sound","on");
			PlayerPrefs.SetInt("weaponone",1);
		}
		else
		{
			startcut.SetActive(false);
			menuui.SetActive(true);
				}

		// GetString returns an empty string for a missing key. This fills in "on" so later exact
		// "on"/"off" comparisons always find one of the two values.
		if(PlayerPrefs.GetString("sound")==string.Empty)
		{
			PlayerPrefs.SetString("sound","on");
		}
		if(PlayerPrefs.GetString("music")==string.Empty)
		{
			PlayerPrefs.SetString("music","on");
		}
		goldcoin.text=PlayerPrefs.GetInt("gamegoldcash").ToString();
		silvercoin.text=PlayerPrefs.GetInt("gamesilvercash").ToString();
		gems.text=PlayerPrefs.GetInt("gamegemcash").ToString();

		// Runs once, tracked by "Time", and never on the launch that shows the intro. It stores
		// today's month and day, starts the streak at 100 gold with step 1, and calls dailybtn,
		// which sets "menunum" to 4 so Update opens the reward panel next frame. The day check
		// just below then finds no elapsed day and adds nothing.
		if(PlayerPrefs.GetInt("Time")==0 && startcut.activeSelf==false)
		{
			PlayerPrefs.SetInt("Time",1);
			olddate=DateTime.UtcNow;
			PlayerPrefs.SetInt("Month",olddate.Month);
			PlayerPrefs.SetInt("Day",olddate.Day);
			
			for(int i=0;i<Claim_Anount_Gob.Length;i++)
			{
				Claim_Anount_Gob[i].GetComponent<UISprite>().enabled=false;
			}
			dailybtn();
			Claim_Anount_Gob[0].GetComponent<UISprite>().enabled=true;
			dailycash=100;
			PlayerPrefs.SetInt("Claim_Day1",1);
		
		}
		
		newdate = DateTime.UtcNow;
		
		// A missing "Month" key reads as 0. DateTime.Month is always 1 to 12, so that case also
		// falls to the else branch below and pays a reward.
		if(PlayerPrefs.GetInt("Month")==newdate.Month)
		{
			
			// Only the day-of-month difference counts within a month. With stored Day 3 and today
			// the 5th, 5 - 3 = 2 ≥ 1, so one reward is given and the streak continues. A skipped
			// day does not reset it.
			if((newdate.Day-PlayerPrefs.GetInt("Day")) >=1)
			{
				dailybtn();
				
				for(int i=0;i<Claim_Anount_Gob.Length;i++)
				{
					Claim_Anount_Gob[i].GetComponent<UISprite>().enabled=false;
				}
				
				// "Claim_Day1" holds the streak step. Step n lights sprite n, sets the reward and
				// advances the step to n + 1. Amounts run 100, 500, 800, 1000, 1200, 1500 and
				// 2000. A stored 7 or more matches no branch, so the panel opens with every sprite
				// hidden and dailycash unchanged.
				if(PlayerPrefs.GetInt("Claim_Day1")==0)
				{
					Claim_Anount_Gob[0].GetComponent<UISprite>().enabled=true;
					dailycash=100;
					PlayerPrefs.SetInt("Claim_Day1",1);
				}
				else if(PlayerPrefs.GetInt("Claim_Day1")==1)
				{
					Claim_Anount_Gob[1].GetComponent<UISprite>().enabled=true;
					dailycash=500;
					PlayerPrefs.SetInt("Claim_Day1",2);
				}
				else if(PlayerPrefs.GetInt("Claim_Day1")==2)
				{
					Claim_Anount_Gob[2].GetComponent<UISprite>().enabled=true;
					dailycash=800;
					PlayerPrefs.SetInt("Claim_Day1",3);
				}
				else if(PlayerPrefs.GetInt("Claim_Day1")==3)
				{
					Claim_Anount_Gob[3].GetComponent<UISprite>().enabled=true;
					dailycash=1000;
					PlayerPrefs.SetInt("Claim_Day1",4);
				}
				else if(PlayerPrefs.GetInt("Claim_Day1")==4)
				{
					Claim_Anount_Gob[4].GetComponent<UISprite>().enabled=true;
					dailycash=1200;
					PlayerPrefs.SetInt("Claim_Day1",5);
				}
				else if(PlayerPrefs.GetInt("Claim_Day1")==5)
				{
					Claim_Anount_Gob[5].GetComponent<UISprite>().enabled=true;
					dailycash=1500;
					PlayerPrefs.SetInt("Claim_Day1",6);
				}
				else if(PlayerPrefs.GetInt("Claim_Day1")==6)
				{
					Claim_Anount_Gob[6].GetComponent<UISprite>().enabled=true;
					Claim_Anount_Gob[7].GetComponent<UISprite>().enabled=true;
					dailycash=2000;
					PlayerPrefs.SetInt("Claim_Day1",7);
				}
				
				
				
				// Storing today's day means a second launch on the same day gives difference 0 and
				// no new reward.
				PlayerPrefs.SetInt("Day",newdate.Day);
				
			}
		}
		else
		{
			// The month changed since the last reward. Any month change counts as a new day,
			// whatever the day numbers are: for example a stored Day 31 with today the 1st still
			// pays. The streak step logic is the same as in the same-month branch.
			dailybtn();
			
			PlayerPrefs.SetInt("Month",newdate.Month);
			PlayerPrefs.SetInt("Day",newdate.Day);
			
			for(int i=0;i<Claim_Anount_Gob.Length;i++)
			{
				Claim_Anount_Gob[i].GetComponent<UISprite>().enabled=false;
			}
			
			if(PlayerPrefs.GetInt("Claim_Day1")==0)
			{
				Claim_Anount_Gob[0].GetComponent<UISprite>().enabled=true;
				dailycash=100;
				PlayerPrefs.SetInt("Claim_Day1",1);
			}
			else if(PlayerPrefs.GetInt("Claim_Day1")==1)
			{
				Claim_Anount_Gob[1].GetComponent<UISprite>().enabled=true;
				dailycash=500;
				PlayerPrefs.SetInt("Claim_Day1",2);
			}
			else if(PlayerPrefs.GetInt("Claim_Day1")==2)
			{
				Claim_Anount_Gob[2].GetComponent<UISprite>().enabled=true;
				dailycash=800;
				PlayerPrefs.SetInt("Claim_Day1",3);
			}
			else if(PlayerPrefs.GetInt("Claim_Day1")==3)
			{
				Claim_Anount_Gob[3].GetComponent<UISprite>().enabled=true;
				dailycash=1000;
				PlayerPrefs.SetInt("Claim_Day1",4);
			}
			else if(PlayerPrefs.GetInt("Claim_Day1")==4)
			{
				Claim_Anount_Gob[4].GetComponent<UISprite>().enabled=true;
				dailycash=1200;
				PlayerPrefs.SetInt("Claim_Day1",5);
			}
			else if(PlayerPrefs.GetInt("Claim_Day1")==5)
			{
				Claim_Anount_Gob[5].GetComponent<UISprite>().enabled=true;
				dailycash=1500;
				PlayerPrefs.SetInt("Claim_Day1",6);
			}
			else if(PlayerPrefs.GetInt("Claim_Day1")==6)
			{
				Claim_Anount_Gob[6].GetComponent<UISprite>().enabled=true;
				Claim_Anount_Gob[7].GetComponent<UISprite>().enabled=true;
				dailycash=2000;
				PlayerPrefs.SetInt("Claim_Day1",7);
			}
			
			
		
		}
		
	}

	/// <summary>
	/// Enables or disables the Animator found under each child of menu and coins, and on so,
	/// according to "playanim": 0 enables them and 1 disables them. Any other value changes
	/// nothing. GetComponentInChildren searches the child and its descendants and returns the first
	/// match or null, hence the null checks. Update calls this every frame, so the flag, not a
	/// one-time call, controls the state.
	/// </summary>
	public void playi()
	{
		if(PlayerPrefs.GetInt("playanim")==0)
		{
			for(int i=0;i< menu.transform.childCount;i++)
			{
				if(menu.transform.GetChild(i).GetComponentInChildren<Animator>()!=null)
				{
					menu.transform.GetChild(i).GetComponentInChildren<Animator>().enabled=true;
				}

			}
			so.GetComponent<Animator>().enabled=true;
			for(int i=0;i< coins.transform.childCount;i++)
			{
				if(coins.transform.GetChild(i).GetComponentInChildren<Animator>()!=null)
				{
					coins.transform.GetChild(i).GetComponentInChildren<Animator>().enabled=true;
				}
				
			}
		}

		if(PlayerPrefs.GetInt("playanim")==1)
		{
			for(int i=0;i< menu.transform.childCount;i++)
			{
				if(menu.transform.GetChild(i).GetComponentInChildren<Animator>()!=null)
				{
					menu.transform.GetChild(i).GetComponentInChildren<Animator>().enabled=false;
				}
			}
			so.GetComponent<Animator>().enabled=false;
			for(int i=0;i< coins.transform.childCount;i++)
			{
				if(coins.transform.GetChild(i).GetComponentInChildren<Animator>()!=null)
				{
					coins.transform.GetChild(i).GetComponentInChildren<Animator>().enabled=false;
				}
			}
		}
				
	}


	
	void Update()
	{
		// Reapplies the animation flag each frame. Every navigation button sets "playanim" to 1,
		// and only OnApplicationQuit sets it back to 0.
		playi ();

		// Panel numbers are 1 main, 2 options, 3 packages, 4 daily reward, 5 gun select, 6
		// upgrades, 7 arsenal and 8 missions. Each branch does its SetActive sweep only while its
		// own panel is still inactive, so the sweep runs once per switch rather than every frame.
		if(PlayerPrefs.GetInt("menunum")==1)
		{
			if(menu.activeSelf==false)
			{
				menu.SetActive(true);

				so.SetActive(true);
				options.SetActive(false);
				packages.SetActive(false);
				dailyreward.SetActive(false);
				gunselect.SetActive(false);
				upgrades.SetActive(false);
				arsenal.SetActive(false);
				missions.SetActive(false);
				tutorial.SetActive(false);
			}
		}
		if(PlayerPrefs.GetInt("menunum")==2)
		{
			if(options.activeSelf==false)
			{
				menu.SetActive(false);

				so.SetActive(false);



				options.SetActive(true);
				packages.SetActive(false);
				dailyreward.SetActive(false);
				gunselect.SetActive(false);
				upgrades.SetActive(false);
				arsenal.SetActive(false);
				missions.SetActive(false);
				tutorial.SetActive(false);
				// The slider is loaded from storage only when options opens, so the per-frame
				// write-back further down does not override the player's dragging.
				sensitivevalue.GetComponent<UISlider>().value=PlayerPrefs.GetFloat("sensitivityvalue");
			}
			// The sound and music indicator objects are reset from the stored strings every frame
			// the options panel is open.
			if(PlayerPrefs.GetString("sound")=="on")
			{
				soundon.SetActive(true);
				soundoff.SetActive(false);
			}
			if(PlayerPrefs.GetString("sound")=="off")
			{
				soundon.SetActive(false);
				soundoff.SetActive(true);
			}
			if(PlayerPrefs.GetString("music")=="on")
			{
				musicon.SetActive(true);
				musicoff.SetActive(false);
			}
			if(PlayerPrefs.GetString("music")=="off")
			{
				musicon.SetActive(false);
				musicoff.SetActive(true);
			}
			// Exact float comparisons turn the slider position into sensitivity: 0 → 1, 0.25 → 2,
			// 0.5 → 3, 0.75 → 4 and 1 → 5. Any other slider value leaves the stored sensitivity
			// unchanged.
			if(sensitivevalue.GetComponent<UISlider>().value==0f)
			{
				PlayerPrefs.SetFloat("sensitivity",1f);
			}
			if(sensitivevalue.GetComponent<UISlider>().value==0.25f)
			{
				PlayerPrefs.SetFloat("sensitivity",2f);
			}
			if(sensitivevalue.GetComponent<UISlider>().value==0.5f)
			{
				PlayerPrefs.SetFloat("sensitivity",3f);
			}
			if(sensitivevalue.GetComponent<UISlider>().value==0.75f)
			{
				PlayerPrefs.SetFloat("sensitivity",4f);
			}
			if(sensitivevalue.GetComponent<UISlider>().value==1f)
			{
				PlayerPrefs.SetFloat("sensitivity",5f);
			}
			// Saving the raw slider value lets the next opening of options restore the same
			// position.
			PlayerPrefs.SetFloat("sensitivityvalue",sensitivevalue.GetComponent<UISlider>().value);
		}
		if(PlayerPrefs.GetInt("menunum")==3)
		{
			if(packages.activeSelf==false)
			{
				menu.SetActive(false);

				so.SetActive(false);



				options.SetActive(false);
				packages.SetActive(true);
				dailyreward.SetActive(false);
				gunselect.SetActive(false);
				upgrades.SetActive(false);
				arsenal.SetActive(false);
				missions.SetActive(false);
				tutorial.SetActive(false);
			}
		}
		if(PlayerPrefs.GetInt("menunum")==4)
		{
			if(dailyreward.activeSelf	==false)
			{
				menu.SetActive(false);

				so.SetActive(false);



				options.SetActive(false);
				packages.SetActive(false);
				dailyreward.SetActive(true);
				gunselect.SetActive(false);
				upgrades.SetActive(false);
				arsenal.SetActive(false);
				missions.SetActive(false);
				tutorial.SetActive(false);
			}
		}
		if(PlayerPrefs.GetInt("menunum")==5)
		{
			if(gunselect.activeSelf==false)
			{
				menu.SetActive(false);

				so.SetActive(false);



				options.SetActive(false);
				packages.SetActive(false);
				dailyreward.SetActive(false);
				gunselect.SetActive(true);
				upgrades.SetActive(false);
				arsenal.SetActive(false);
				missions.SetActive(false);
				// Sets "menunum" to 5 again, resets the weapon selection if only the first weapon
				// is owned, and toggles tile sprites by ownership before the tiles are activated
				// below.
				mainplaybtn();
				if(PlayerPrefs.GetInt("weapontwo")==0)
				{
					weapon2.SetActive(false);
				}
				else
				{
					weapon2.SetActive(true);
				}
			 	if(PlayerPrefs.GetInt("weaponthree")==0)
				{
					weapon3.SetActive(false);
				}
				else
				{
					weapon3.SetActive(true);
				}
				if(PlayerPrefs.GetInt("weaponfour")==0)
				{
					weapon4.SetActive(false);
				}
				else
				{
					weapon4.SetActive(true);
				}
				if(PlayerPrefs.GetInt("weaponfive")==0)
				{
					weapon5.SetActive(false);
				}
				else
				{
					weapon5.SetActive(true);
				}

				// With no extra weapon owned, dragging on the first weapon's highlight is
				// disabled, since there is nothing to scroll to.
				if(PlayerPrefs.GetInt("weaponfive")==0 && 
				   PlayerPrefs.GetInt("weaponfour")==0 && 
				   PlayerPrefs.GetInt("weaponthree")==0 && 
				   PlayerPrefs.GetInt("weapontwo")==0)
				{
					weapon1select.GetComponent<UIDragScrollView>().enabled=false;
				}
			}
			// Keeps the tutorial hidden on every frame spent in gun select.
			tutorial.SetActive(false);
		}
		if(PlayerPrefs.GetInt("menunum")==6)
		{
			if(upgrades.activeSelf==false)
			{
				menu.SetActive(false);

				so.SetActive(false);



				options.SetActive(false);
				packages.SetActive(false);
				dailyreward.SetActive(false);
				gunselect.SetActive(false);
				upgrades.SetActive(true);
				arsenal.SetActive(false);
				missions.SetActive(false);
				tutorial.SetActive(false);
			}
		}
		if(PlayerPrefs.GetInt("menunum")==7)
		{
			if(arsenal.activeSelf==false)
			{
				menu.SetActive(false);

				so.SetActive(false);


				options.SetActive(false);
				packages.SetActive(false);
				dailyreward.SetActive(false);
				gunselect.SetActive(false);
				upgrades.SetActive(false);
				arsenal.SetActive(true);
				missions.SetActive(false);
				tutorial.SetActive(false);
			}
		}
		if(PlayerPrefs.GetInt("menunum")==8)
		{
			if(missions.activeSelf==false)
			{
				menu.SetActive(false);

				so.SetActive(false);



				options.SetActive(false);
				packages.SetActive(false);
				dailyreward.SetActive(false);
				gunselect.SetActive(false);
				upgrades.SetActive(false);
				arsenal.SetActive(false);
				missions.SetActive(true);
			}

			// so and the bottom bar are hidden every frame here, unlike the one-time sweep above.
			// The else branch at the end of Update brings the bar back on other panels.
			so.SetActive(false);

			bottombar.SetActive(false);
			// The tutorial stays visible until "tutorialshow" becomes 1, which playnow and
			// backandexit set.
			if(PlayerPrefs.GetInt("tutorialshow")==0)
			{
				tutorial.SetActive(true);
			}
			else
			{
				tutorial.SetActive(false);
			}
			// Hides all level labels and then shows only index "levelcount", so levelcount must be
			// below levelnolabel.Length. The text label shows levelcount + 1, so levelcount 0
			// displays 1.
			for(int i=0;i<levelnolabel.Length;i++)
			{
				levelnolabel[i].SetActive(false);
			}
			levelnolabel[PlayerPrefs.GetInt("levelcount")].SetActive(true);
			missionlevelnolabel.text=(PlayerPrefs.GetInt("levelcount")+1).ToString();


		// Displayed levels 3 and 5 are levelcount 2 and 4. Setting ils to 1 stops the warning from
		// being shown again on later frames.
		if(ils==0)
			{
				if(PlayerPrefs.GetInt("levelcount")+1==3 || PlayerPrefs.GetInt("levelcount")+1==5)
					{
						ils=1;
						showupgradewarning.SetActive(true);
					}
			}

			// levelcount 4, 9, 14, 19 and 24 are displayed levels 5, 10, 15, 20 and 25, the last
			// level of each five-level band. These switch to the boss arrows and boss sprite.
			if(PlayerPrefs.GetInt("levelcount")==4 || PlayerPrefs.GetInt("levelcount")==9 || PlayerPrefs.GetInt("levelcount")==14 || PlayerPrefs.GetInt("levelcount")==19 || PlayerPrefs.GetInt("levelcount")==24)
			{
				bossarrows.SetActive(true);
				mainarrows.SetActive(false);

					bossspriteactive.SetActive(true);
					bossspritenotactive.SetActive(false);
			
			}
			else
			{
				bossarrows.SetActive(false);
				mainarrows.SetActive(true);
			}
		
			// Bands of five levels choose the background: 0–4 → 0, 5–9 → 1, 10–14 → 2, 15–19 → 3
			// and 20–24 → 4. For example, levelcount 12 shows citybglist[2]. Values outside 0–24
			// match no band and leave the backgrounds as they were.
			if(PlayerPrefs.GetInt("levelcount") >=0 && PlayerPrefs.GetInt("levelcount")<5)
			{
				for(int i=0;i<citybglist.Length;i++)
				{
					citybglist[i].SetActive(false);
				}
				citybglist[0].SetActive(true);
			}
			
			if(PlayerPrefs.GetInt("levelcount") >4 && PlayerPrefs.GetInt("levelcount")<10)
			{
				for(int i=0;i<citybglist.Length;i++)
				{
					citybglist[i].SetActive(false);
				}
				citybglist[1].SetActive(true);
			}
			if(PlayerPrefs.GetInt("levelcount") >9 && PlayerPrefs.GetInt("levelcount")<15)
			{
				for(int i=0;i<citybglist.Length;i++)
				{
					citybglist[i].SetActive(false);
				}
				citybglist[2].SetActive(true);
			}
			if(PlayerPrefs.GetInt("levelcount") >14 && PlayerPrefs.GetInt("levelcount")<20)
			{
				for(int i=0;i<citybglist.Length;i++)
				{
					citybglist[i].SetActive(false);
				}
				citybglist[3].SetActive(true);
			}

			if(PlayerPrefs.GetInt("levelcount") >19 && PlayerPrefs.GetInt("levelcount")<25)
			{
				for(int i=0;i<citybglist.Length;i++)
				{
					citybglist[i].SetActive(false);
				}
				citybglist[4].SetActive(true);
			}

		}
		else
		
		{
			// Reached for every "menunum" other than 8, including the default 0 of a missing key.
			bottombar.SetActive(true);
		
		}
			

	}
	public void closeupgradewarning()
	{
		showupgradewarning.SetActive(false);
	}

	/// <summary>
	/// Opens gun select: it stops the menu animations, sets "menunum" to 5 and enables each extra
	/// weapon's sprite only when its ownership flag is exactly 1. It also runs from Update when
	/// that panel opens and from backandexit when returning from upgrades, arsenal or missions.
	/// </summary>
	public void mainplaybtn()
	{
		PlayerPrefs.SetInt("playanim",1);
		// weaponno is the zero-based index of the selected weapon. With only the first weapon
		// owned it is reset to 0, the first weapon.
		if(PlayerPrefs.GetInt("weapontwo")==0 && PlayerPrefs.GetInt("weaponthree")==0 && PlayerPrefs.GetInt("weaponfour")==0 && PlayerPrefs.GetInt("weaponfive")==0)
		{
			PlayerPrefs.SetInt("weaponno",0);

		}
		PlayerPrefs.SetInt("menunum",5);
		// Only the first preview is switched on here. The showweapon methods hide the others when
		// a weapon is picked.
		weaponshowlist[0].SetActive(true);
		if(PlayerPrefs.GetInt("weapontwo")==1)
		{
			weapon2.GetComponent<UISprite>().enabled=true;
		}
		else
		{
			weapon2.GetComponent<UISprite>().enabled=false;
		}
		if(PlayerPrefs.GetInt("weaponthree")==1)
		{
			weapon3.GetComponent<UISprite>().enabled=true;
		}
		else
		{
			weapon3.GetComponent<UISprite>().enabled=false;
		}
		if(PlayerPrefs.GetInt("weaponfour")==1)
		{
			weapon4.GetComponent<UISprite>().enabled=true;
		}
		else
		{
			weapon4.GetComponent<UISprite>().enabled=false;
		}
		if(PlayerPrefs.GetInt("weaponfive")==1)
		{
			weapon5.GetComponent<UISprite>().enabled=true;
		}
		else
		{
			weapon5.GetComponent<UISprite>().enabled=false;
		}



	}
	public void missionplaybtn()
	{
		
		PlayerPrefs.SetInt("playanim",1);
			PlayerPrefs.SetInt("menunum",8);
		
	}
	/// <summary>
	/// Hides a pending upgrade warning, opens the upgrades panel and shows the stock level object
	/// for the current stock counter. No level is shown once the counter reaches 6, the maximum.
	/// </summary>
	public void upgradebtn()
	{
		if(ils==1)
		{
			showupgradewarning.SetActive(false);
		}
		PlayerPrefs.SetInt("playanim",1);
		PlayerPrefs.SetInt("menunum",6);
		for(int i=0;i<priceupgradestocklist.Length;i++)
		{
			upgradestocklist[i].SetActive(false);
		}
		if(PlayerPrefs.GetInt("stockupgradecount")<6)
		{
			upgradestocklist[PlayerPrefs.GetInt("stockupgradecount")].SetActive(true);
		}
	}
	public void arsenalbtn()
	{
		if(ils==1)
		{
			showupgradewarning.SetActive(false);
		}
		PlayerPrefs.SetInt("playanim",1);
		PlayerPrefs.SetInt("menunum",7);
	}
	public void optionsbtn()
	{
		PlayerPrefs.SetInt("playanim",1);
		PlayerPrefs.SetInt("menunum",2);
	}
	public void packagesbtn()
	{
		PlayerPrefs.SetInt("playanim",1);
		PlayerPrefs.SetInt("menunum",3);
	}
	public void dailybtn()
	{
		PlayerPrefs.SetInt("playanim",1);
		PlayerPrefs.SetInt("menunum",4);
	}
	/// <summary>
	/// Returns to the main menu. This is also the path after a claim, since Claim_Amount sets the
	/// same value.
	/// </summary>
	public void okha()
	{
		PlayerPrefs.SetInt("menunum",1);
	}
	/// <summary>
	/// Back button. The checks run in sequence on freshly read values, so their order matters. Quit
	/// is tested first, so that moving packages to 1 below does not also quit. From 6 or 7,
	/// mainplaybtn sets 5, and the else-if is skipped because it is in the same chain, so upgrades
	/// and arsenal go back to gun select, not to the main menu. Panels 2 and 4 match nothing, so
	/// back does nothing there.
	/// </summary>
	public void backandexit()
	{
		if(PlayerPrefs.GetInt("menunum")==1)
		{
			Application.Quit();
		}
		if(PlayerPrefs.GetInt("menunum")==3)
		{
			PlayerPrefs.SetInt("menunum",1);
		}
		if(PlayerPrefs.GetInt("menunum")>5 &&PlayerPrefs.GetInt("menunum")<8)
		{
			mainplaybtn();
		}
		else if(PlayerPrefs.GetInt("menunum")==5)
		{
			PlayerPrefs.SetInt("menunum",1);
		}
		// Leaving missions goes back to gun select, clears the warning gate so it can show again,
		// and marks the tutorial as seen after showing it once.
		if(PlayerPrefs.GetInt("menunum")==8)
		{
			ils=0;
			mainplaybtn();
			if(PlayerPrefs.GetInt("tutorialshow")==0)
			{
				PlayerPrefs.SetInt("tutorialshow",1);
				tutorial.SetActive(true);
			}
			else
			{
				tutorial.SetActive(false);
			}
		}
	}

	/// <summary>
	/// Resets navigation and animation so the next launch opens on the animated main menu.
	/// PlayerPrefs keeps these keys between runs.
	/// </summary>
	void OnApplicationQuit()
	{
		PlayerPrefs.SetInt("playanim",0);
		PlayerPrefs.SetInt("menunum",1);
	}
	public void rewardspritebtn()
	{
		rewardaccept.SetActive(true);
	}
	/// <summary>
	/// Adds the amount chosen in Start to the stored gold, updates the label and returns to the
	/// main menu. For example, streak step 2 gives dailycash 800, which takes gold from 1000 to
	/// 1800.
	/// </summary>
	public void Claim_Amount()
	{
		PlayerPrefs.SetInt("gamegoldcash",PlayerPrefs.GetInt("gamegoldcash")+dailycash);
		// The reward is paid once.
		dailycash=0;
		goldcoin.text=PlayerPrefs.GetInt("gamegoldcash").ToString();
		PlayerPrefs.SetInt("menunum",1);
	}
	/// <summary>
	/// The three package tab methods form a radio group: each activates one content group and its
	/// "select" highlight and sets the other two to "deselect".
	/// </summary>
	public void goldsel()
	{
		packsprites.SetActive(false);
		diamondsprites.SetActive(false);
		goldsprites.SetActive(true);
		packselect.SetActive(false);
		packdeselect.SetActive(true);
		diamonddeselect.SetActive(true);
		diamondselect.SetActive(false);
		goldselect.SetActive(true);
		golddeselect.SetActive(false);
	}
	public void diamonddsel()
	{
		packsprites.SetActive(false);
		diamondsprites.SetActive(true);
		goldsprites.SetActive(false);
		packselect.SetActive(false);
		packdeselect.SetActive(true);
		diamonddeselect.SetActive(false);
		diamondselect.SetActive(true);
		goldselect.SetActive(false);
		golddeselect.SetActive(true);
	}
	public void packsel()
	{
		packsprites.SetActive(true);
		diamondsprites.SetActive(false);
		goldsprites.SetActive(false);
		packselect.SetActive(true);
		packdeselect.SetActive(false);
		diamonddeselect.SetActive(true);
		diamondselect.SetActive(false);
		goldselect.SetActive(false);
		golddeselect.SetActive(true);
	}

	/// <summary>
	/// Each showweaponN stores the zero-based "weaponno" and writes N into key "weaponidN". It then
	/// highlights tile N, sets owned tiles to "deselect" and leaves only preview N - 1 visible.
	/// Highlight pairs for unowned weapons are left as they are, because those tiles are hidden
	/// anyway. weaponshowlist needs at least five entries.
	/// </summary>
	public void showweapon1()
	{
		PlayerPrefs.SetInt("weaponno",0);
		PlayerPrefs.SetInt("weaponid1",1);

		if(PlayerPrefs.GetInt("weaponfive")==1)
		{
			weapon5select.GetComponent<UISprite>().enabled=false;
			weapon5deselect.GetComponent<UISprite>().enabled=true;
		}
		if(PlayerPrefs.GetInt("weaponfour")==1)
		{
			weapon4select.GetComponent<UISprite>().enabled=false;
			weapon4deselect.GetComponent<UISprite>().enabled=true;
		}
		if(PlayerPrefs.GetInt("weaponthree")==1)
		{
			weapon3select.GetComponent<UISprite>().enabled=false;
			weapon3deselect.GetComponent<UISprite>().enabled=true;
		}
		if(PlayerPrefs.GetInt("weapontwo")==1)
		{
			weapon2select.GetComponent<UISprite>().enabled=false;
			weapon2deselect.GetComponent<UISprite>().enabled=true;
		}
		weapon1deselect.GetComponent<UISprite>().enabled=false;
		weapon1select.GetComponent<UISprite>().enabled=true;

		for(int i=0;i<weaponshowlist.Length;i++)
		{
			weaponshowlist[i].SetActive(false);
		}
		weaponshowlist[0].SetActive(true);
	}
	public void showweapon2()
	{
		PlayerPrefs.SetInt("weaponno",1);
		PlayerPrefs.SetInt("weaponid2",2);
		if(PlayerPrefs.GetInt("weaponfive")==1)
		{
			weapon5select.GetComponent<UISprite>().enabled=false;
			weapon5deselect.GetComponent<UISprite>().enabled=true;
		}
		if(PlayerPrefs.GetInt("weaponfour")==1)
		{
			weapon4select.GetComponent<UISprite>().enabled=false;
			weapon4deselect.GetComponent<UISprite>().enabled=true;
		}
		if(PlayerPrefs.GetInt("weaponthree")==1)
		{
			weapon3select.GetComponent<UISprite>().enabled=false;
			weapon3deselect.GetComponent<UISprite>().enabled=true;
		}
		if(PlayerPrefs.GetInt("weapontwo")==1)
		{
			weapon2select.GetComponent<UISprite>().enabled=true;
			weapon2deselect.GetComponent<UISprite>().enabled=false;
		}

		weapon1deselect.GetComponent<UISprite>().enabled=true;
		weapon1select.GetComponent<UISprite>().enabled=false;

		for(int i=0;i<weaponshowlist.Length;i++)
		{
			weaponshowlist[i].SetActive(false);
		}

		weaponshowlist[1].SetActive(true);
	}
	public void showweapon3()
	{
		PlayerPrefs.SetInt("weaponno",2);
		PlayerPrefs.SetInt("weaponid3",3);
		if(PlayerPrefs.GetInt("weaponfive")==1)
		{
			weapon5select.GetComponent<UISprite>().enabled=false;
			weapon5deselect.GetComponent<UISprite>().enabled=true;
		}
		if(PlayerPrefs.GetInt("weaponfour")==1)
		{
			weapon4select.GetComponent<UISprite>().enabled=false;
			weapon4deselect.GetComponent<UISprite>().enabled=true;
		}
		if(PlayerPrefs.GetInt("weaponthree")==1)
		{
			weapon3select.GetComponent<UISprite>().enabled=true;
			weapon3deselect.GetComponent<UISprite>().enabled=false;
		}
		if(PlayerPrefs.GetInt("weapontwo")==1)
		{
			weapon2select.GetComponent<UISprite>().enabled=false;
			weapon2deselect.GetComponent<UISprite>().enabled=true;
		}
		weapon1deselect.GetComponent<UISprite>().enabled=true;
		weapon1select.GetComponent<UISprite>().enabled=false;

		for(int i=0;i<weaponshowlist.Length;i++)
		{
			weaponshowlist[i].SetActive(false);
		}

		weaponshowlist[2].SetActive(true);
	}
	public void showweapon4()
	{
		PlayerPrefs.SetInt("weaponno",3);
		PlayerPrefs.SetInt("weaponid4",4);
		if(PlayerPrefs.GetInt("weaponfive")==1)
		{
			weapon5select.GetComponent<UISprite>().enabled=false;
			weapon5deselect.GetComponent<UISprite>().enabled=true;
		}
		if(PlayerPrefs.GetInt("weaponfour")==1)
		{
			weapon4select.GetComponent<UISprite>().enabled=true;
			weapon4deselect.GetComponent<UISprite>().enabled=false;
		}
		if(PlayerPrefs.GetInt("weaponthree")==1)
		{
			weapon3select.GetComponent<UISprite>().enabled=false;
			weapon3deselect.GetComponent<UISprite>().enabled=true;
		}
		if(PlayerPrefs.GetInt("weapontwo")==1)
		{
			weapon2select.GetComponent<UISprite>().enabled=false;
			weapon2deselect.GetComponent<UISprite>().enabled=true;
		}
		weapon1deselect.GetComponent<UISprite>().enabled=true;
		weapon1select.GetComponent<UISprite>().enabled=false;

		for(int i=0;i<weaponshowlist.Length;i++)
		{
			weaponshowlist[i].SetActive(false);
		}

		weaponshowlist[3].SetActive(true);
	}
	public void showweapon5()
	{
		PlayerPrefs.SetInt("weaponno",4);
		PlayerPrefs.SetInt("weaponid5",5);
		if(PlayerPrefs.GetInt("weaponfive")==1)
		{
			weapon5select.GetComponent<UISprite>().enabled=true;
			weapon5deselect.GetComponent<UISprite>().enabled=false;
		}
		if(PlayerPrefs.GetInt("weaponfour")==1)
		{
			weapon4select.GetComponent<UISprite>().enabled=false;
			weapon4deselect.GetComponent<UISprite>().enabled=true;
		}
		if(PlayerPrefs.GetInt("weaponthree")==1)
		{
			weapon3select.GetComponent<UISprite>().enabled=false;
			weapon3deselect.GetComponent<UISprite>().enabled=true;
		}
		if(PlayerPrefs.GetInt("weapontwo")==1)
		{
			weapon2select.GetComponent<UISprite>().enabled=false;
			weapon2deselect.GetComponent<UISprite>().enabled=true;
		}
		weapon1deselect.GetComponent<UISprite>().enabled=true;
		weapon1select.GetComponent<UISprite>().enabled=false;

		for(int i=0;i<weaponshowlist.Length;i++)
		{
			weaponshowlist[i].SetActive(false);
		}

		weaponshowlist[4].SetActive(true);
	}
	/// <summary>
	/// The upgrade part tabs (stock, muzzle, bullet, scope, mag) act as a radio group over the five
	/// highlight pairs and open only the chosen part's panel. A counter of exactly 6 means the part
	/// is maxed, and its panel stays hidden.
	/// </summary>
	public void showstocksel()
	{
		stocksel.SetActive(true);
		stockdesel.SetActive(false);
		muzzlesel.SetActive(false);
		muzzledesel.SetActive(true);
		bulletsel.SetActive(false);
		bulletdesel.SetActive(true);
		scopesel.SetActive(false);
		scopedesel.SetActive(true);
		magsel.SetActive(false);
		magdesel.SetActive(true);

		// Counter values 0 to 5 index the level objects. This one is shown after all of them have
		// been hidden.
		if(PlayerPrefs.GetInt("stockupgradecount")!=6)
		{
			upgradestock.SetActive(true);
			
			
			for(int i=0;i<priceupgradestocklist.Length;i++)
			{
				upgradestocklist[i].SetActive(false);
			}
			upgradestocklist[PlayerPrefs.GetInt("stockupgradecount")].SetActive(true);



		}

		upgrademuzzle.SetActive(false);
		upgradebullet.SetActive(false);
		upgradescope.SetActive(false);
		upgradepack.SetActive(false);
	
	}
	public void showmuzzlesel()
	{
		stocksel.SetActive(false);
		stockdesel.SetActive(true);
		muzzlesel.SetActive(true);
		muzzledesel.SetActive(false);
		bulletsel.SetActive(false);
		bulletdesel.SetActive(true);
		scopesel.SetActive(false);
		scopedesel.SetActive(true);
		magsel.SetActive(false);
		magdesel.SetActive(true);

		upgradestock.SetActive(false);

		if(PlayerPrefs.GetInt("muzzleupgradecount")!=6)
		{



			upgrademuzzle.SetActive(true);

			for(int i=0;i<priceupgradestocklist.Length;i++)
			{
				upgrademuzzlelist[i].SetActive(false);
			}
			upgrademuzzlelist[PlayerPrefs.GetInt("muzzleupgradecount")].SetActive(true);
		}

		
		upgradebullet.SetActive(false);
		upgradescope.SetActive(false);
		upgradepack.SetActive(false);
	}
	public void showbullet()
	{
		stocksel.SetActive(false);
		stockdesel.SetActive(true);
		muzzlesel.SetActive(false);
		muzzledesel.SetActive(true);
		bulletsel.SetActive(true);
		bulletdesel.SetActive(false);
		scopesel.SetActive(false);
		scopedesel.SetActive(true);
		magsel.SetActive(false);
		magdesel.SetActive(true);

		upgradestock.SetActive(false);
		upgrademuzzle.SetActive(false);

		if(PlayerPrefs.GetInt("bulletupgradecount")!=6)
		{
			
			
			
			upgradebullet.SetActive(true);
			
			for(int i=0;i<priceupgradestocklist.Length;i++)
			{
				upgradebulletlist[i].SetActive(false);
			}
			upgradebulletlist[PlayerPrefs.GetInt("bulletupgradecount")].SetActive(true);
		}
		upgradescope.SetActive(false);
		upgradepack.SetActive(false);
	}
	public void showscopesel()
	{
		stocksel.SetActive(false);
		stockdesel.SetActive(true);
		muzzlesel.SetActive(false);
		muzzledesel.SetActive(true);
		bulletsel.SetActive(false);
		bulletdesel.SetActive(true);
		scopesel.SetActive(true);
		scopedesel.SetActive(false);
		magsel.SetActive(false);
		magdesel.SetActive(true);

		upgradestock.SetActive(false);
		upgrademuzzle.SetActive(false);
		upgradebullet.SetActive(false);

		if(PlayerPrefs.GetInt("scopeupgradecount")!=6)
		{

			upgradescope.SetActive(true);

			for(int i=0;i<priceupgradestocklist.Length;i++)
			{
				upgradescopelist[i].SetActive(false);
			}
			upgradescopelist[PlayerPrefs.GetInt("scopeupgradecount")].SetActive(true);
		}
		upgradepack.SetActive(false);
	}
	public void showmagsel()
	{
		stocksel.SetActive(false);
		stockdesel.SetActive(true);
		muzzlesel.SetActive(false);
		muzzledesel.SetActive(true);
		bulletsel.SetActive(false);
		bulletdesel.SetActive(true);
		scopesel.SetActive(false);
		scopedesel.SetActive(true);
		magsel.SetActive(true);
		magdesel.SetActive(false);

		upgradestock.SetActive(false);
		upgrademuzzle.SetActive(false);
		upgradebullet.SetActive(false);
		upgradescope.SetActive(false);


		if(PlayerPrefs.GetInt("magupgradecount")!=6)
		{

			// The mag part uses the upgradepack panel, not a panel named after magazines.
			upgradepack.SetActive(true);

			for(int i=0;i<priceupgradestocklist.Length;i++)
			{
				upgrademaglist[i].SetActive(false);
			}
			upgrademaglist[PlayerPrefs.GetInt("magupgradecount")].SetActive(true);
		}
	}
	//*Upgrade price

	public void pricestockupgradebtn()
	{
		// Buys one stock level for gold. The price is the entry at the price counter: for example,
		// with a price of 200 and 1000 gold, gold becomes 800 and both counters move from 0 to 1.
		// The sixth purchase takes the stock counter to 6, after which no level object is shown. A
		// short balance does nothing and gives no message.
		if(priceupgradestocklist[PlayerPrefs.GetInt("pricestockupgradecount")] <= PlayerPrefs.GetInt("gamegoldcash"))
		{
			PlayerPrefs.SetInt("gamegoldcash",PlayerPrefs.GetInt("gamegoldcash")-priceupgradestocklist[PlayerPrefs.GetInt("pricestockupgradecount")]);
			goldcoin.text=PlayerPrefs.GetInt("gamegoldcash").ToString();



			for(int i=0;i<priceupgradestocklist.Length;i++)
			{
				upgradestocklist[i].SetActive(false);
			}

			coinmain.GetComponent<ParticleSystem>().Play();
			coinmain.GetComponent<AudioSource>().Play();
			
			// Both counters advance together in every purchase path, which keeps the price index
			// and the displayed level aligned.
			PlayerPrefs.SetInt("pricestockupgradecount",PlayerPrefs.GetInt("pricestockupgradecount")+1);
			PlayerPrefs.SetInt("stockupgradecount",PlayerPrefs.GetInt("stockupgradecount")+1);

			if(PlayerPrefs.GetInt("stockupgradecount")!=6)
			{
				upgradestocklist[PlayerPrefs.GetInt("stockupgradecount")].SetActive(true);
			}


		}
	}
	/// <summary>
	/// The gem-paid version of the stock upgrade. It shares "pricestockupgradecount" with the gold
	/// path, so a gem purchase also moves the next gold price forward. The coin effect plays before
	/// the deduction here, but only inside the affordable branch.
	/// </summary>
	public void diamondstockupgradebtn()
	{
		Debug.Log(diamondupgradestocklist[PlayerPrefs.GetInt("pricestockupgradecount")]);
		if(diamondupgradestocklist[PlayerPrefs.GetInt("pricestockupgradecount")] <= PlayerPrefs.GetInt("gamegemcash"))
		{

			coinmain.GetComponent<ParticleSystem>().Play();
			coinmain.GetComponent<AudioSource>().Play();
			
			PlayerPrefs.SetInt("gamegemcash",PlayerPrefs.GetInt("gamegemcash")-diamondupgradestocklist[PlayerPrefs.GetInt("pricestockupgradecount")]);
			gems.text=PlayerPrefs.GetInt("gamegemcash").ToString();

			for(int i=0;i<priceupgradestocklist.Length;i++)
			{
				upgradestocklist[i].SetActive(false);
			}

			PlayerPrefs.SetInt("pricestockupgradecount",PlayerPrefs.GetInt("pricestockupgradecount")+1);
			PlayerPrefs.SetInt("stockupgradecount",PlayerPrefs.GetInt("stockupgradecount")+1);

			if(PlayerPrefs.GetInt("stockupgradecount")!=6)
			{
				upgradestocklist[PlayerPrefs.GetInt("stockupgradecount")].SetActive(true);
			}
		}
	}
	//*Upgrade coin




	public void pricemuzzleupgradebtn()
	{
		// The gold purchase for muzzle, bullet and scope follows the stock pattern with that
		// part's own price list and counters.
		if(priceupgrademuzzlelist[PlayerPrefs.GetInt("pricemuzzleupgradecount")] <= PlayerPrefs.GetInt("gamegoldcash"))
		{
			coinmain.GetComponent<ParticleSystem>().Play();
			coinmain.GetComponent<AudioSource>().Play();
			PlayerPrefs.SetInt("gamegoldcash",PlayerPrefs.GetInt("gamegoldcash")-priceupgrademuzzlelist[PlayerPrefs.GetInt("pricemuzzleupgradecount")]);
			goldcoin.text=PlayerPrefs.GetInt("gamegoldcash").ToString();
			for(int i=0;i<priceupgradestocklist.Length;i++)
			{
				upgrademuzzlelist[i].SetActive(false);
			}
			
			PlayerPrefs.SetInt("pricemuzzleupgradecount",PlayerPrefs.GetInt("pricemuzzleupgradecount")+1);
			PlayerPrefs.SetInt("muzzleupgradecount",PlayerPrefs.GetInt("muzzleupgradecount")+1);

			if(PlayerPrefs.GetInt("muzzleupgradecount")!=6)
			{
				upgrademuzzlelist[PlayerPrefs.GetInt("muzzleupgradecount")].SetActive(true);
			}
		}
	}
	public void pricebulletupgradebtn()
	{
		if(priceupgradebulletlist[PlayerPrefs.GetInt("pricebulletupgradecount")] <= PlayerPrefs.GetInt("gamegoldcash"))
		{
			coinmain.GetComponent<ParticleSystem>().Play();
			coinmain.GetComponent<AudioSource>().Play();
			PlayerPrefs.SetInt("gamegoldcash",PlayerPrefs.GetInt("gamegoldcash")-priceupgradebulletlist[PlayerPrefs.GetInt("pricebulletupgradecount")]);
			goldcoin.text=PlayerPrefs.GetInt("gamegoldcash").ToString();
			for(int i=0;i<priceupgradestocklist.Length;i++)
			{
				upgradebulletlist[i].SetActive(false);
			}
			
			PlayerPrefs.SetInt("pricebulletupgradecount",PlayerPrefs.GetInt("pricebulletupgradecount")+1);
			PlayerPrefs.SetInt("bulletupgradecount",PlayerPrefs.GetInt("bulletupgradecount")+1);
			
			if(PlayerPrefs.GetInt("bulletupgradecount")!=6)
			{
				upgradebulletlist[PlayerPrefs.GetInt("bulletupgradecount")].SetActive(true);
			}
		}
	}
	public void pricemscopeupgradebtn()
	{
		Debug.Log(priceupgradescopelist[PlayerPrefs.GetInt("pricescopeupgradecount")]);
		if(priceupgradescopelist[PlayerPrefs.GetInt("pricescopeupgradecount")] <= PlayerPrefs.GetInt("gamegoldcash"))
		{
			coinmain.GetComponent<ParticleSystem>().Play();
			coinmain.GetComponent<AudioSource>().Play();
			PlayerPrefs.SetInt("gamegoldcash",PlayerPrefs.GetInt("gamegoldcash")-priceupgradescopelist[PlayerPrefs.GetInt("pricescopeupgradecount")]);
			goldcoin.text=PlayerPrefs.GetInt("gamegoldcash").ToString();
			for(int i=0;i<priceupgradestocklist.Length;i++)
			{
				upgradescopelist[i].SetActive(false);
			}
			
			PlayerPrefs.SetInt("pricescopeupgradecount",PlayerPrefs.GetInt("pricescopeupgradecount")+1);
			PlayerPrefs.SetInt("scopeupgradecount",PlayerPrefs.GetInt("scopeupgradecount")+1);

			if(PlayerPrefs.GetInt("scopeupgradecount")!=6)
			{
				upgradescopelist[PlayerPrefs.GetInt("scopeupgradecount")].SetActive(true);
			}
		}
	}
	public void pricemagupgradebtn()
	{
		// A gold magazine upgrade also gives one extra magazine to the weapon chosen by the
		// upgradeweaponsprite highlights. A maxmags key that reads 0 (unset) is first seeded with
		// its base of 5, 12, 6, 6 or 6 for weapons 1 to 5, then increased. For example, an unset
		// maxmags1 becomes 5 and then 6.
		if(priceupgrademaglist[PlayerPrefs.GetInt("pricemagupgradecount")] <= PlayerPrefs.GetInt("gamegoldcash"))
		{
			coinmain.GetComponent<ParticleSystem>().Play();
			coinmain.GetComponent<AudioSource>().Play();
			PlayerPrefs.SetInt("gamegoldcash",PlayerPrefs.GetInt("gamegoldcash")-priceupgrademaglist[PlayerPrefs.GetInt("pricemagupgradecount")]);
			goldcoin.text=PlayerPrefs.GetInt("gamegoldcash").ToString();

			// Each highlight is checked on its own, so every active *sel object gets one magazine.
			// The deselmet methods keep exactly one of them active.
			if(upgradeweaponsprite1sel.activeSelf==true)
			{
												

					if(PlayerPrefs.GetInt("maxmags1")==0)	
					{
						PlayerPrefs.SetInt("maxmags1",5);
					}
					PlayerPrefs.SetInt("maxmags1",PlayerPrefs.GetInt("maxmags1")+1);
			}
			if(upgradeweaponsprite2sel.activeSelf==true)
			{
				if(PlayerPrefs.GetInt("maxmags2")==0)	
				{
					PlayerPrefs.SetInt("maxmags2",12);
				}
				PlayerPrefs.SetInt("maxmags2",PlayerPrefs.GetInt("maxmags2")+1);

			}
			if(upgradeweaponsprite3sel.activeSelf==true)
			{
				if(PlayerPrefs.GetInt("maxmags3")==0)	
				{
					PlayerPrefs.SetInt("maxmags3",6);
				}
				PlayerPrefs.SetInt("maxmags3",PlayerPrefs.GetInt("maxmags3")+1);
				
			}
			if(upgradeweaponsprite4sel.activeSelf==true)
			{
				if(PlayerPrefs.GetInt("maxmags4")==0)	
				{
					PlayerPrefs.SetInt("maxmags4",6);
				}
				PlayerPrefs.SetInt("maxmags4",PlayerPrefs.GetInt("maxmags4")+1);
				
			}
			if(upgradeweaponsprite5sel.activeSelf==true)
			{
				if(PlayerPrefs.GetInt("maxmags5")==0)	
				{
					PlayerPrefs.SetInt("maxmags5",6);
				}
				PlayerPrefs.SetInt("maxmags5",PlayerPrefs.GetInt("maxmags5")+1);
				
			}


			for(int i=0;i<priceupgradestocklist.Length;i++)
			{
				upgrademaglist[i].SetActive(false);
			}

			Debug.Log(PlayerPrefs.GetInt("maxmags1"));
			
			PlayerPrefs.SetInt("pricemagupgradecount",PlayerPrefs.GetInt("pricemagupgradecount")+1);
			PlayerPrefs.SetInt("magupgradecount",PlayerPrefs.GetInt("magupgradecount")+1);

			if(PlayerPrefs.GetInt("magupgradecount")!=6)
			{
				upgrademaglist[PlayerPrefs.GetInt("magupgradecount")].SetActive(true);
			}
		}
	}

	//*Upgrade diamond


	public void diamondmuzzleupgradebtn()
	{
		// The gem purchases for muzzle, bullet, scope and mag share price counters with the
		// matching gold purchases and advance both counters in the same way.
		Debug.Log(diamondupgrademuzzlelist[PlayerPrefs.GetInt("pricemuzzleupgradecount")]);
		if(diamondupgrademuzzlelist[PlayerPrefs.GetInt("pricemuzzleupgradecount")] <= PlayerPrefs.GetInt("gamegemcash"))
		{
			coinmain.GetComponent<ParticleSystem>().Play();
			coinmain.GetComponent<AudioSource>().Play();
			PlayerPrefs.SetInt("gamegemcash",PlayerPrefs.GetInt("gamegemcash")-diamondupgrademuzzlelist[PlayerPrefs.GetInt("pricemuzzleupgradecount")]);
			gems.text=PlayerPrefs.GetInt("gamegemcash").ToString();
			for(int i=0;i<priceupgrademuzzlelist.Length;i++)
			{
				upgrademuzzlelist[i].SetActive(false);
			}
			
			PlayerPrefs.SetInt("pricemuzzleupgradecount",PlayerPrefs.GetInt("pricemuzzleupgradecount")+1);
			PlayerPrefs.SetInt("muzzleupgradecount",PlayerPrefs.GetInt("muzzleupgradecount")+1);

			if(PlayerPrefs.GetInt("muzzleupgradecount")!=6)
			{
				upgrademuzzlelist[PlayerPrefs.GetInt("muzzleupgradecount")].SetActive(true);
			}
		}
	}
	public void diamondbulletupgradebtn()
	{
		Debug.Log(diamondupgradebulletlist[PlayerPrefs.GetInt("pricebulletupgradecount")]);
		if(diamondupgradebulletlist[PlayerPrefs.GetInt("pricebulletupgradecount")] <= PlayerPrefs.GetInt("gamegemcash"))
		{
			coinmain.GetComponent<ParticleSystem>().Play();
			coinmain.GetComponent<AudioSource>().Play();
			PlayerPrefs.SetInt("gamegemcash",PlayerPrefs.GetInt("gamegemcash")-diamondupgradebulletlist[PlayerPrefs.GetInt("pricebulletupgradecount")]);
			gems.text=PlayerPrefs.GetInt("gamegemcash").ToString();
			for(int i=0;i<priceupgradebulletlist.Length;i++)
			{
				upgradebulletlist[i].SetActive(false);
			}
			
			PlayerPrefs.SetInt("pricebulletupgradecount",PlayerPrefs.GetInt("pricebulletupgradecount")+1);
			PlayerPrefs.SetInt("bulletupgradecount",PlayerPrefs.GetInt("bulletupgradecount")+1);

			if(PlayerPrefs.GetInt("bulletupgradecount")!=6)
			{
				upgradebulletlist[PlayerPrefs.GetInt("bulletupgradecount")].SetActive(true);
			}
		}
	}
	public void diamondscopeupgradebtn()
	{
		Debug.Log(diamondupgradescopelist[PlayerPrefs.GetInt("pricescopeupgradecount")]);
		if(diamondupgradescopelist[PlayerPrefs.GetInt("pricescopeupgradecount")] <= PlayerPrefs.GetInt("gamegemcash"))
		{
			coinmain.GetComponent<ParticleSystem>().Play();
			coinmain.GetComponent<AudioSource>().Play();
			PlayerPrefs.SetInt("gamegemcash",PlayerPrefs.GetInt("gamegemcash")-diamondupgradescopelist[PlayerPrefs.GetInt("pricescopeupgradecount")]);
			gems.text=PlayerPrefs.GetInt("gamegemcash").ToString();
			for(int i=0;i<priceupgradescopelist.Length;i++)
			{
				upgradescopelist[i].SetActive(false);
			}
			
			PlayerPrefs.SetInt("pricescopeupgradecount",PlayerPrefs.GetInt("pricescopeupgradecount")+1);
			PlayerPrefs.SetInt("scopeupgradecount",PlayerPrefs.GetInt("scopeupgradecount")+1);
			Debug.Log(PlayerPrefs.GetInt("scopeupgradecount"));
			if(PlayerPrefs.GetInt("scopeupgradecount")!=6)
			{
				upgradescopelist[PlayerPrefs.GetInt("scopeupgradecount")].SetActive(true);
			}
		}
	}
	/// <summary>
	/// Unlike the gold magazine purchase, this path changes only the gem balance and the counters
	/// and leaves the maxmags keys unchanged.
	/// </summary>
	public void diamondmagupgradebtn()
	{
		Debug.Log(diamondupgrademaglist[PlayerPrefs.GetInt("pricemagupgradecount")]);
		if(diamondupgrademaglist[PlayerPrefs.GetInt("pricemagupgradecount")] <= PlayerPrefs.GetInt("gamegemcash"))
		{
			coinmain.GetComponent<ParticleSystem>().Play();
			coinmain.GetComponent<AudioSource>().Play();
			PlayerPrefs.SetInt("gamegemcash",PlayerPrefs.GetInt("gamegemcash")-diamondupgrademaglist[PlayerPrefs.GetInt("pricemagupgradecount")]);
			gems.text=PlayerPrefs.GetInt("gamegemcash").ToString();
			for(int i=0;i<priceupgrademaglist.Length;i++)
			{
				upgrademaglist[i].SetActive(false);
			}
			
			PlayerPrefs.SetInt("pricemagupgradecount",PlayerPrefs.GetInt("pricemagupgradecount")+1);
			PlayerPrefs.SetInt("magupgradecount",PlayerPrefs.GetInt("magupgradecount")+1);
			Debug.Log(PlayerPrefs.GetInt("magupgradecount"));
			if(PlayerPrefs.GetInt("magupgradecount")!=6)
			{
				upgrademaglist[PlayerPrefs.GetInt("magupgradecount")].SetActive(true);
			}
		}
	}
	/// <summary>
	/// The five deselmet methods form a radio group that leaves exactly one weapon highlighted on
	/// the upgrades panel. That highlight chooses the target of pricemagupgradebtn.
	/// </summary>
	public void upgradeweaponsprite1deselmet()
	{
		upgradeweaponsprite1desel.SetActive(false);
		upgradeweaponsprite1sel.SetActive(true);
		upgradeweaponsprite2desel.SetActive(true);
		upgradeweaponsprite2sel.SetActive(false);
		upgradeweaponsprite3desel.SetActive(true);
		upgradeweaponsprite3sel.SetActive(false);
		upgradeweaponsprite4desel.SetActive(true);
		upgradeweaponsprite4sel.SetActive(false);
		upgradeweaponsprite5desel.SetActive(true);
		upgradeweaponsprite5sel.SetActive(false);
	}
	public void upgradeweaponsprite2deselmet()
	{
		upgradeweaponsprite1desel.SetActive(true);
		upgradeweaponsprite1sel.SetActive(false);
		upgradeweaponsprite2desel.SetActive(false);
		upgradeweaponsprite2sel.SetActive(true);
		upgradeweaponsprite3desel.SetActive(true);
		upgradeweaponsprite3sel.SetActive(false);
		upgradeweaponsprite4desel.SetActive(true);
		upgradeweaponsprite4sel.SetActive(false);
		upgradeweaponsprite5desel.SetActive(true);
		upgradeweaponsprite5sel.SetActive(false);
	}
	public void upgradeweaponsprite3deselmet()
	{
		upgradeweaponsprite1desel.SetActive(true);
		upgradeweaponsprite1sel.SetActive(false);
		upgradeweaponsprite2desel.SetActive(true);
		upgradeweaponsprite2sel.SetActive(false);
		upgradeweaponsprite3desel.SetActive(false);
		upgradeweaponsprite3sel.SetActive(true);
		upgradeweaponsprite4desel.SetActive(true);
		upgradeweaponsprite4sel.SetActive(false);
		upgradeweaponsprite5desel.SetActive(true);
		upgradeweaponsprite5sel.SetActive(false);
	}
	public void upgradeweaponsprite4deselmet()
	{
		upgradeweaponsprite1desel.SetActive(true);
		upgradeweaponsprite1sel.SetActive(false);
		upgradeweaponsprite2desel.SetActive(true);
		upgradeweaponsprite2sel.SetActive(false);
		upgradeweaponsprite3desel.SetActive(true);
		upgradeweaponsprite3sel.SetActive(false);
		upgradeweaponsprite4desel.SetActive(false);
		upgradeweaponsprite4sel.SetActive(true);
		upgradeweaponsprite5desel.SetActive(true);
		upgradeweaponsprite5sel.SetActive(false);
	}
	public void upgradeweaponsprite5deselmet()
	{
		upgradeweaponsprite1desel.SetActive(true);
		upgradeweaponsprite1sel.SetActive(false);
		upgradeweaponsprite2desel.SetActive(true);
		upgradeweaponsprite2sel.SetActive(false);
		upgradeweaponsprite3desel.SetActive(true);
		upgradeweaponsprite3sel.SetActive(false);
		upgradeweaponsprite4desel.SetActive(true);
		upgradeweaponsprite4sel.SetActive(false);
		upgradeweaponsprite5desel.SetActive(false);
		upgradeweaponsprite5sel.SetActive(true);
	}
	/// <summary>
	/// Starts the shot sound at once, the start sound after 0.5 s and the scene load after 1.1 s.
	/// Invoke finds the methods by their name strings, so renaming shotsound or startaud needs
	/// these strings changed too. The first press also marks the tutorial as seen.
	/// </summary>
	public void playnow()
	{

			Invoke("shotsound",0.5f);
			Invoke("startaud",1.1f);
			shotsoundobject.GetComponent<AudioSource>().Play();

		if(PlayerPrefs.GetInt("tutorialshow")==0)
		{
			PlayerPrefs.SetInt("tutorialshow",1);
			tutorial.SetActive(true);
		}
		else
		{
			tutorial.SetActive(false);
		}
	}
	public void shotsound()
	{
		start.GetComponent<AudioSource>().Play();
	}
	public void startaud()
	{
		// Loads the gameplay scene by name. The scene must be included in the build.
		Application.LoadLevel("Demo1");
	}
	/// <summary>
	/// The arsenal selectors form a radio group over five highlight pairs. Except for the first
	/// one, each hides its weapon's buy button when the matching ownership flag is 1 (m590 uses
	/// weapontwo, rsass weaponthree, g36c weaponfour and mp7 weaponfive). The m590, rsass and mp7
	/// selectors also clear both warnings.
	/// </summary>
	public void acrshowdesel()
	{
		acrsel.SetActive(true);
		acrdesel.SetActive(false);
		m590sel.SetActive(false);
		m590desel.SetActive(true);
		rsasssel.SetActive(false);
		rsassdesel.SetActive(true);
		g36csel.SetActive(false);
		g36cdesel.SetActive(true);
		mp7sel.SetActive(false);
		mp7desel.SetActive(true);
	}
	public void m590showdesel()
	{
		acrsel.SetActive(false);
		acrdesel.SetActive(true);
		m590sel.SetActive(true);
		m590desel.SetActive(false);
		rsasssel.SetActive(false);
		rsassdesel.SetActive(true);
		g36csel.SetActive(false);
		g36cdesel.SetActive(true);
		mp7sel.SetActive(false);
		mp7desel.SetActive(true);
		enoughmoney.SetActive(false);
		enoughdiamonds.SetActive(false);
		if(PlayerPrefs.GetInt("weapontwo")==1)
		{
			buym560sprite.SetActive(false);
		}
	}
	public void rsassshowdesel()
	{
		acrsel.SetActive(false);
		acrdesel.SetActive(true);
		m590sel.SetActive(false);
		m590desel.SetActive(true);
		rsasssel.SetActive(true);
		rsassdesel.SetActive(false);
		g36csel.SetActive(false);
		g36cdesel.SetActive(true);
		mp7sel.SetActive(false);
		mp7desel.SetActive(true);
		enoughmoney.SetActive(false);
		enoughdiamonds.SetActive(false);
		if(PlayerPrefs.GetInt("weaponthree")==1)
		{
			buyrsasssprite.SetActive(false);
		}
	}
	public void g36cshowdesel()
	{
		acrsel.SetActive(false);
		acrdesel.SetActive(true);
		m590sel.SetActive(false);
		m590desel.SetActive(true);
		rsasssel.SetActive(false);
		rsassdesel.SetActive(true);
		g36csel.SetActive(true);
		g36cdesel.SetActive(false);
		mp7sel.SetActive(false);
		mp7desel.SetActive(true);
		if(PlayerPrefs.GetInt("weaponfour")==1)
		{
			buyg36csprite.SetActive(false);
		}
	}
	public void mp7showdesel()
	{
		enoughmoney.SetActive(false);
		enoughdiamonds.SetActive(false);
		acrsel.SetActive(false);
		acrdesel.SetActive(true);
		m590sel.SetActive(false);
		m590desel.SetActive(true);
		rsasssel.SetActive(false);
		rsassdesel.SetActive(true);
		g36csel.SetActive(false);
		g36cdesel.SetActive(true);
		mp7sel.SetActive(true);
		mp7desel.SetActive(false);
		if(PlayerPrefs.GetInt("weaponfive")==1)
		{
			buym75sprite.SetActive(false);
		}
	}
	/// <summary>
	/// Needs 6000 gold and 5 gems, and both are checked before anything is deducted. Short on gold
	/// only shows the money warning, short on gems only shows the gem warning, and short on both
	/// shows only the money warning. For example, 5000 gold with 10 gems shows the money warning. A
	/// success sets "weapontwo" to 1.
	/// </summary>
	public void buym560()
	{
				
		
				if(6000<=PlayerPrefs.GetInt("gamegoldcash") && 5<=PlayerPrefs.GetInt("gamegemcash"))
					{
						PlayerPrefs.SetInt("gamegoldcash",PlayerPrefs.GetInt("gamegoldcash")-6000);
						PlayerPrefs.SetInt("gamegemcash",PlayerPrefs.GetInt("gamegemcash")-5);
						goldcoin.text=PlayerPrefs.GetInt("gamegoldcash").ToString();
						gems.text=PlayerPrefs.GetInt("gamegemcash").ToString();
						PlayerPrefs.SetInt("weapontwo",1);
						buym560sprite.SetActive(false);
					}
				else if(6000>PlayerPrefs.GetInt("gamegoldcash") && 5<=PlayerPrefs.GetInt("gamegemcash"))
					{
								enoughmoney.SetActive(true);
						enoughdiamonds.SetActive(false);
					}
				else if(5>PlayerPrefs.GetInt("gamegemcash") && 6000<=PlayerPrefs.GetInt("gamegoldcash"))
					{
				enoughmoney.SetActive(false);
						enoughdiamonds.SetActive(true);
					}
				else
				{
					enoughmoney.SetActive(true);
				}
	}
	/// <summary>
	/// Follows the same pattern at 10000 gold and 10 gems and sets "weaponthree".
	/// </summary>
	public void buyrsass()
	{
		
		
		
		if(10000<=PlayerPrefs.GetInt("gamegoldcash") && 10<=PlayerPrefs.GetInt("gamegemcash"))
		{
			PlayerPrefs.SetInt("gamegoldcash",PlayerPrefs.GetInt("gamegoldcash")-10000);
			PlayerPrefs.SetInt("gamegemcash",PlayerPrefs.GetInt("gamegemcash")-10);
			goldcoin.text=PlayerPrefs.GetInt("gamegoldcash").ToString();
			gems.text=PlayerPrefs.GetInt("gamegemcash").ToString();
			PlayerPrefs.SetInt("weaponthree",1);
			buyrsasssprite.SetActive(false);
		}
		else if(10000>PlayerPrefs.GetInt("gamegoldcash") && 10<=PlayerPrefs.GetInt("gamegemcash"))
		{
			enoughmoney.SetActive(true);
			enoughdiamonds.SetActive(false);
		}
					else if(10>PlayerPrefs.GetInt("gamegemcash") && 10000<=PlayerPrefs.GetInt("gamegoldcash"))
		{
			enoughmoney.SetActive(false);
			enoughdiamonds.SetActive(true);
		}
		else
		{
			enoughmoney.SetActive(true);
		}
	}
	/// <summary>
	/// Follows the same pattern at 15000 gold and 15 gems and sets "weaponfour".
	/// </summary>
	public void buyg36c()
	{
		
		
		
		if(15000<=PlayerPrefs.GetInt("gamegoldcash") && 15<=PlayerPrefs.GetInt("gamegemcash"))
		{
			PlayerPrefs.SetInt("gamegoldcash",PlayerPrefs.GetInt("gamegoldcash")-15000);
			PlayerPrefs.SetInt("gamegemcash",PlayerPrefs.GetInt("gamegemcash")-15);
			goldcoin.text=PlayerPrefs.GetInt("gamegoldcash").ToString();
			gems.text=PlayerPrefs.GetInt("gamegemcash").ToString();
			PlayerPrefs.SetInt("weaponfour",1);
			buyg36csprite.SetActive(false);
		}
		else if(15000>PlayerPrefs.GetInt("gamegoldcash") && 15<=PlayerPrefs.GetInt("gamegemcash"))
		{
						enoughmoney.SetActive(true);
			enoughdiamonds.SetActive(false);
		}
					else if(15>PlayerPrefs.GetInt("gamegemcash") && 15000<=PlayerPrefs.GetInt("gamegoldcash"))
		{
			enoughmoney.SetActive(false);
			enoughdiamonds.SetActive(true);
		}
		else
		{
			enoughmoney.SetActive(true);
		}
	}
	/// <summary>
	/// Follows the same pattern at 20000 gold and 20 gems and sets "weaponfive".
	/// </summary>
	public void buymp7()
	{
		
		
		
		if(20000<=PlayerPrefs.GetInt("gamegoldcash") && 20<=PlayerPrefs.GetInt("gamegemcash"))
		{
			PlayerPrefs.SetInt("gamegoldcash",PlayerPrefs.GetInt("gamegoldcash")-20000);
			PlayerPrefs.SetInt("gamegemcash",PlayerPrefs.GetInt("gamegemcash")-20);
			goldcoin.text=PlayerPrefs.GetInt("gamegoldcash").ToString();
			gems.text=PlayerPrefs.GetInt("gamegemcash").ToString();
			PlayerPrefs.SetInt("weaponfive",1);
			buym75sprite.SetActive(false);
		}
		else if(20000>PlayerPrefs.GetInt("gamegoldcash") && 20<=PlayerPrefs.GetInt("gamegemcash"))
		{
						enoughmoney.SetActive(true);
			enoughdiamonds.SetActive(false);
		}
					else if(20>PlayerPrefs.GetInt("gamegemcash") && 20000<=PlayerPrefs.GetInt("gamegoldcash"))
		{
			enoughmoney.SetActive(false);
			enoughdiamonds.SetActive(true);
		}
		else
		{
			enoughmoney.SetActive(true);
		}
	}
	public void closeenoughspritres()
	{
		enoughmoney.SetActive(false);
		enoughdiamonds.SetActive(false);
	}
	/// <summary>
	/// Flips the stored "music" string between "on" and "off". Any other value is left unchanged.
	/// While options is open, Update resets musicon and musicoff from the new stored value on the
	/// next frame, so that mapping is what stays visible.
	/// </summary>
	public void musiconoff()
	{
		if(PlayerPrefs.GetString("music")=="on")
		{
			PlayerPrefs.SetString("music","off");
			musicon.SetActive(true);
			musicoff.SetActive(false);
		}
		else if(PlayerPrefs.GetString("music")=="off")
		{
			PlayerPrefs.SetString("music","on");
			musicon.SetActive(false);
			musicoff.SetActive(true);
		}
	}
	/// <summary>
	/// Flips "sound" the same way. Update's per-frame refresh on the options panel again decides
	/// which indicator stays visible.
	/// </summary>
	public void soundonoff()
	{
		if(PlayerPrefs.GetString("sound")=="on")
		{
			PlayerPrefs.SetString("sound","off");
			soundon.SetActive(true);
			soundoff.SetActive(false);
		}
		else if(PlayerPrefs.GetString("sound")=="off")
		{
			PlayerPrefs.SetString("sound","on");
			soundon.SetActive(false);
			soundoff.SetActive(true);
		}
	}
	

}
