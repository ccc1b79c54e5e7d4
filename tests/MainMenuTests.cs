/*
 * Drives the main menu scene through its public handlers and checks which GameObjects are active,
 * the labels, and what lands in PlayerPrefs. launch loads the scene and wraps it up for a test.
 * later first seeds the prefs of a returning player. The menunum pref is read after most actions
 * to tell which panel is current. Buttons are pressed either by direct call or by name through
 * Engine.Send, and a frame is run where the effect shows only on the next update.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class MainMenuTests : SceneTest
{
	/// <summary>
	/// Reads the pref on every access, so it always reflects the value the menu script wrote last.
	/// </summary>
	static int menunum { get { return PlayerPrefs.GetInt("menunum"); } }

	static mainmenuplayscript launch()
	{
		Application.LoadLevel("MainMenu");
		frame();
		// Cleared after the first frame, so later checks on Engine.levels see only loads requested
		// after launch.
		Engine.levels.Clear();
		mainmenuplayscript m = Scenes.mainMenu();
		run(0.1f);
		return m;
	}

	// A later launch on a day whose reward was given: the main menu opens.
	static mainmenuplayscript later(int gold = 1000, int gems = 10)
	{
		foreach (string k in new[] { "installed", "Time", "menunum" }) PlayerPrefs.SetInt(k, 1);
		// Today's UTC month and day mark the reward as already given; the streak test later writes
		// Day 0 so the stored date no longer matches today.
		PlayerPrefs.SetInt("Month", DateTime.UtcNow.Month);
		PlayerPrefs.SetInt("Day", DateTime.UtcNow.Day);
		PlayerPrefs.SetInt("gamegoldcash", gold);
		PlayerPrefs.SetInt("gamegemcash", gems);
		return launch();
	}

	/// <summary>
	/// Returns activeSelf in argument order, so asserts compare against positional bool arrays.
	/// </summary>
	static bool[] shown(params GameObject[] all) { return all.Select(g => g.activeSelf).ToArray(); }

	[Fact]
	public void first_launch_then_later_launches()
	{
		// With empty prefs the first launch shows the start cutscene, seeds gold 1000, silver and
		// gems 10, sensitivity 2, sound on and weaponone, and opens the daily reward panel
		// (menunum 4).
		mainmenuplayscript m = launch();
		Assert.True(m.startcut.activeSelf);
		Assert.False(m.menuui.activeSelf);
		Assert.Equal(new[] { "1000", "10", "10" }, new[] { m.goldcoin.text, m.silvercoin.text, m.gems.text });
		Assert.Equal(2f, PlayerPrefs.GetFloat("sensitivity"));
		Assert.Equal("on", PlayerPrefs.GetString("sound") + PlayerPrefs.GetString("music").Replace("on", ""));
		Assert.Equal(1, PlayerPrefs.GetInt("weaponone"));
		Assert.Equal(4, menunum);
		Assert.True(m.dailyreward.activeSelf);
		// Claiming adds 100 gold (1000 to 1100) and sets menunum back to 1; reopening the panel
		// and claiming again the same day adds nothing.
		m.Claim_Amount();
		Assert.Equal("1100", m.goldcoin.text);
		Assert.Equal(1, menunum);
		m.dailybtn();
		frame();
		m.Claim_Amount();
		Assert.Equal("1100", m.goldcoin.text);

		// The second launch skips the cutscene but still opens the reward (another 100, to 1200);
		// the third returns to the menu and a claim pays nothing.
		m = launch();
		Assert.False(m.startcut.activeSelf);
		Assert.True(m.menuui.activeSelf);
		Assert.Equal(4, menunum);
		m.Claim_Amount();
		Assert.Equal("1200", m.goldcoin.text);

		m = launch();
		Assert.Equal(1, menunum);
		m.Claim_Amount();
		Assert.Equal("1200", m.goldcoin.text);
	}

	[Fact]
	public void the_daily_reward_follows_the_streak_to_its_end()
	{
		// Each case is {Claim_Day1, move the stored month forward or not, expected gold gain}; for
		// {6, 1, 2000} the sprites at 6 and 7 are lit and gold goes from 1000 to "3000", while {7,
		// 0, 0} lights none and pays nothing.
		foreach (int[] c in new[] { new[] { 1, 0, 500 }, new[] { 6, 1, 2000 }, new[] { 7, 0, 0 } })
		{
			// Reset runs again each pass, because the constructor resets only once per test.
			Engine.Reset();
			PlayerPrefs.SetInt("Claim_Day1", c[0]);
			mainmenuplayscript m = later();
			// Month % 12 + 1 moves to the next month and wraps 12 to 1.
			PlayerPrefs.SetInt("Month", c[1] == 0 ? DateTime.UtcNow.Month : DateTime.UtcNow.Month % 12 + 1);
			PlayerPrefs.SetInt("Day", 0);
			m = launch();
			Assert.Equal(4, menunum);
			// Checks indices 0 to 7, so Claim_Anount_Gob needs at least eight entries.
			Assert.Equal(c[0] == 6 ? new[] { 6, 7 } : c[0] == 1 ? new[] { 1 } : new int[0], Enumerable.Range(0, 8).Where(i => m.Claim_Anount_Gob[i].GetComponent<UISprite>().enabled));
			m.Claim_Amount();
			Assert.Equal((1000 + c[2]).ToString(), m.goldcoin.text);
			Assert.Equal(1, menunum);
		}
	}

	[Fact]
	public void each_button_opens_only_its_panel_and_back_goes_back()
	{
		mainmenuplayscript m = later();
		// Ordered so panels[menunum - 1] is the panel for that number: menu 1, options 2, packages
		// 3, daily reward 4, gun select 5, upgrades 6, arsenal 7, missions 8.
		GameObject[] panels = { m.menu, m.options, m.packages, m.dailyreward, m.gunselect, m.upgrades, m.arsenal, m.missions };
		// Sent by name; after each, exactly one panel is active and it matches menunum. The list
		// starts and ends with okha, the menu.
		string[] buttons = { "okha", "optionsbtn", "packagesbtn", "dailybtn", "mainplaybtn", "upgradebtn", "arsenalbtn", "missionplaybtn", "okha" };
		foreach (string b in buttons)
		{
			Engine.Send(m, b);
			frame();
			Assert.Equal(new[] { panels[menunum - 1] }, panels.Where(p => p.activeSelf));
		}
		// Each pair is {menunum before, menunum after backandexit}: packages and gun select go
		// back to the menu, and upgrades, arsenal and missions go back to gun select.
		foreach (int[] c in new[] { new[] { 3, 1 }, new[] { 6, 5 }, new[] { 7, 5 }, new[] { 5, 1 }, new[] { 8, 5 } })
		{
			PlayerPrefs.SetInt("menunum", c[0]);
			m.backandexit();
			Assert.Equal(c[1], menunum);
		}
		Assert.True(m.tutorial.activeSelf);
		Assert.Equal(1, PlayerPrefs.GetInt("tutorialshow"));
		// Going back from the menu itself quits and writes playanim 0.
		PlayerPrefs.SetInt("menunum", 1);
		m.backandexit();
		Assert.True(Engine.quit);
		Assert.Equal(0, PlayerPrefs.GetInt("playanim"));
	}

	[Fact]
	public void the_menu_animators_run_while_playanim_is_0()
	{
		mainmenuplayscript m = later();
		// Skip(1) leaves out the first Animator of each GetComponentsInChildren result; the
		// Animator on so is added.
		Animator[] all = m.menu.GetComponentsInChildren<Animator>().Skip(1).Concat(m.coins.GetComponentsInChildren<Animator>().Skip(1)).Concat(new[] { m.so.GetComponent<Animator>() }).ToArray();
		PlayerPrefs.SetInt("playanim", 1);
		frame();
		Assert.DoesNotContain(all, a => a.enabled);
		PlayerPrefs.SetInt("playanim", 0);
		frame();
		Assert.All(all, a => Assert.True(a.enabled));
	}

	[Fact]
	public void options_toggle_sound_and_music_and_map_the_slider()
	{
		mainmenuplayscript m = later();
		m.optionsbtn();
		frame();
		// Each toggle writes "off" and swaps which of its on and off buttons is shown; a second
		// toggle turns sound back on.
		m.soundonoff();
		m.musiconoff();
		frame();
		Assert.Equal("offoff", PlayerPrefs.GetString("sound") + PlayerPrefs.GetString("music"));
		Assert.Equal(new[] { false, true, false, true }, shown(m.soundon, m.soundoff, m.musicon, m.musicoff));
		m.soundonoff();
		frame();
		Assert.Equal(new[] { true, false }, shown(m.soundon, m.soundoff));
		UISlider slider = m.sensitivevalue.GetComponent<UISlider>();
		// Slider value i * 0.25 gives sensitivity i + 1, so 0 gives 1, 0.5 gives 3, and 1 gives 5.
		for (int i = 0; i < 5; i++)
		{
			slider.value = i * 0.25f;
			frame();
			Assert.Equal(i + 1f, PlayerPrefs.GetFloat("sensitivity"));
		}
		slider.value = 0.5f;
		frame();
		m.okha();
		frame();
		// The slider is moved to 0 while options is closed, and reopening restores 0.5 from the
		// stored setting.
		slider.value = 0;
		m.optionsbtn();
		frame();
		Assert.Equal(0.5f, slider.value);
	}

	[Fact]
	public void shop_tabs_show_only_their_own()
	{
		mainmenuplayscript m = later();
		GameObject[] tabs = { m.goldsprites, m.diamondsprites, m.packsprites };
		string[] buttons = { "goldsel", "diamonddsel", "packsel" };
		for (int i = 0; i < 3; i++)
		{
			Engine.Send(m, buttons[i]);
			Assert.Equal(new[] { tabs[i] }, tabs.Where(t => t.activeSelf));
		}
	}

	[Fact]
	public void gun_select_shows_owned_weapons_and_stores_the_choice()
	{
		// Only weaponthree is owned, so weapon3 is the only one of weapon2 to weapon5 shown.
		PlayerPrefs.SetInt("weaponthree", 1);
		mainmenuplayscript m = later();
		m.mainplaybtn();
		frame();
		Assert.Equal(new[] { false, true, false, false }, shown(m.weapon2, m.weapon3, m.weapon4, m.weapon5));
		// showweaponN stores weaponno N - 1 and shows only weaponshowlist[N - 1].
		for (int i = 1; i <= 5; i++)
		{
			Engine.Send(m, "showweapon" + i);
			Assert.Equal(i - 1, PlayerPrefs.GetInt("weaponno"));
			Assert.Equal(new[] { m.weaponshowlist[i - 1] }, m.weaponshowlist.Where(w => w.activeSelf));
		}
		PlayerPrefs.SetInt("weapontwo", 1);
		m.mainplaybtn();
		m.mainplaybtn();
		Assert.True(m.weapon2.GetComponent<UISprite>().enabled);
	}

	[Fact]
	public void upgrades_charge_the_step_price_up_to_six()
	{
		// Traced with gold 1000: step 1 costs 500, and the 500 left is not enough for step 2. Step
		// 2 is then bought for 2 gems (10 to 8), and step 3 takes all of 1500. From count 5, 3000
		// buys step 6 and no list item stays shown. These figures fit 500 gold times the step
		// number.
		mainmenuplayscript m = later(1000);
		Func<GameObject[], GameObject[]> active = l => l.Where(g => g.activeSelf).ToArray();
		m.upgradebtn();
		m.showstocksel();
		Assert.Equal(new[] { m.upgradestocklist[0] }, active(m.upgradestocklist));
		m.pricestockupgradebtn();
		Assert.Equal("500", m.goldcoin.text);
		Assert.Equal(new[] { m.upgradestocklist[1] }, active(m.upgradestocklist));
		m.pricestockupgradebtn();
		Assert.Equal(1, PlayerPrefs.GetInt("stockupgradecount"));
		m.diamondstockupgradebtn();
		Assert.Equal("8", m.gems.text);
		PlayerPrefs.SetInt("gamegoldcash", 1500);
		m.pricestockupgradebtn();
		Assert.Equal("0", m.goldcoin.text);
		Assert.Equal(new[] { m.upgradestocklist[3] }, active(m.upgradestocklist));
		PlayerPrefs.SetInt("stockupgradecount", 5);
		PlayerPrefs.SetInt("pricestockupgradecount", 5);
		PlayerPrefs.SetInt("gamegoldcash", 3000);
		m.pricestockupgradebtn();
		Assert.Equal(6, PlayerPrefs.GetInt("stockupgradecount"));
		Assert.Empty(active(m.upgradestocklist));

		PlayerPrefs.SetInt("muzzleupgradecount", 2);
		m.showmuzzlesel();
		Assert.Equal(new[] { m.upgrademuzzlelist[2] }, active(m.upgrademuzzlelist));
		PlayerPrefs.SetInt("gamegoldcash", 500);
		// With weapon sprite 2 selected, a mag upgrade sets maxmags2 to 13 and leaves maxmags1 at
		// 0.
		m.upgradeweaponsprite2deselmet();
		m.pricemagupgradebtn();
		Assert.Equal(13, PlayerPrefs.GetInt("maxmags2"));
		Assert.Equal(0, PlayerPrefs.GetInt("maxmags1"));
	}

	[Fact]
	public void arsenal_buys_with_both_currencies_or_warns_of_the_short_one()
	{
		mainmenuplayscript m = later();
		// Each case is {gold, gems, expect money warning, expect gem warning}. The m560 needs 6000
		// gold and 5 gems: 5999 warns of gold, 4 gems warns of gems, and 0/0 warns of gold only.
		// 6000/5 buys it and leaves both at 0.
		foreach (int[] c in new[] { new[] { 5999, 5, 1, 0 }, new[] { 6000, 4, 0, 1 }, new[] { 0, 0, 1, 0 }, new[] { 6000, 5, 0, 0 } })
		{
			// Warnings are hidden first, so only this attempt's warnings count.
			hide(m.enoughmoney, m.enoughdiamonds);
			PlayerPrefs.SetInt("gamegoldcash", c[0]);
			PlayerPrefs.SetInt("gamegemcash", c[1]);
			m.buym560();
			Assert.Equal(new[] { c[2] == 1, c[3] == 1 }, shown(m.enoughmoney, m.enoughdiamonds));
		}
		Assert.Equal(1, PlayerPrefs.GetInt("weapontwo"));
		Assert.Equal(new[] { "0", "0" }, new[] { m.goldcoin.text, m.gems.text });
		// Enough for the other three guns together; afterwards gold reads "0" and the gem label
		// holds only zeros.
		PlayerPrefs.SetInt("gamegoldcash", 45000);
		PlayerPrefs.SetInt("gamegemcash", 45);
		m.buyrsass();
		m.buyg36c();
		m.buymp7();
		Assert.Equal("0", m.goldcoin.text + m.gems.text.Replace("0", ""));
		Assert.Equal(3, PlayerPrefs.GetInt("weaponthree") + PlayerPrefs.GetInt("weaponfour") + PlayerPrefs.GetInt("weaponfive"));
		m.enoughmoney.SetActive(true);
		m.closeenoughspritres();
		Assert.False(m.enoughmoney.activeSelf);
		m.m590showdesel();
		Assert.Equal(new[] { true, false, false }, shown(m.m590sel, m.acrsel, m.buym560sprite));
	}

	[Fact]
	public void missions_show_the_level_its_boss_arrows_and_city()
	{
		// At levelcount 4 the label index is 4 and the text is "5". Boss arrows, the tutorial and
		// the upgrade warning show, the bottom bar is hidden, and city background 0 is active.
		PlayerPrefs.SetInt("levelcount", 4);
		mainmenuplayscript m = later();
		m.missionplaybtn();
		frame();
		Assert.Equal(new[] { m.levelnolabel[4] }, m.levelnolabel.Where(l => l.activeSelf));
		Assert.Equal("5", m.missionlevelnolabel.text);
		Assert.Equal(new[] { true, false, true, true, false }, shown(m.bossarrows, m.mainarrows, m.tutorial, m.showupgradewarning, m.bottombar));
		Assert.Equal(new[] { m.citybglist[0] }, m.citybglist.Where(c => c.activeSelf));
		m.closeupgradewarning();
		frame();
		Assert.False(m.showupgradewarning.activeSelf);

		m.backandexit();
		// At levelcount 12 the main arrows show, there is no tutorial, and city background 2 is
		// active.
		PlayerPrefs.SetInt("levelcount", 12);
		m.missionplaybtn();
		frame();
		Assert.Equal(new[] { false, true, false }, shown(m.bossarrows, m.mainarrows, m.tutorial));
		Assert.Equal(new[] { m.citybglist[2] }, m.citybglist.Where(c => c.activeSelf));
	}

	[Fact]
	public void play_sounds_then_asks_for_the_level()
	{
		mainmenuplayscript m = later();
		// Times are cumulative. The shot sound plays at once, the start sound begins between 0.46
		// s and 0.52 s, and Demo1 is requested between 1.08 s and 1.14 s.
		m.playnow();
		Assert.True(m.shotsoundobject.GetComponent<AudioSource>().isPlaying);
		Assert.True(m.tutorial.activeSelf);
		run(0.46f);
		Assert.False(m.start.GetComponent<AudioSource>().isPlaying);
		run(0.06f);
		Assert.True(m.start.GetComponent<AudioSource>().isPlaying);
		run(0.56f);
		Assert.Empty(Engine.levels);
		run(0.06f);
		Assert.Equal(new[] { "Demo1" }, Engine.levels);
		Assert.Equal(1, PlayerPrefs.GetInt("tutorialshow"));
	}

	[Fact]
	public void the_menu_sound_follows_the_setting()
	{
		later();
		// The audio source of the mainmenusingleaudioscript object is switched on or off after a
		// frame, following the sound pref.
		AudioSource s = UnityEngine.Object.FindObjectOfType<mainmenusingleaudioscript>().GetComponent<AudioSource>();
		PlayerPrefs.SetString("sound", "off");
		frame();
		Assert.False(s.enabled);
		PlayerPrefs.SetString("sound", "on");
		frame();
		Assert.True(s.enabled);
	}
}
