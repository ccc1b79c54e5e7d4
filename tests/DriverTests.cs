/*
 * Drives each level's script through its scripted run. Each test builds the script with make,
 * turns its GameObject fields into waves with wave or hides them, then advances time with run and
 * frame or calls the script's stop and waypoint methods in the level's order. After each step it
 * checks with held whether the player's spline is stopped, which waves are shown, and finally won.
 * Timed changes are checked from both sides: one run ends just before the expected change and a
 * short run follows just after it.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class DriverTests : SceneTest
{
	[Fact]
	public void level2_chains_its_waves_and_wins_on_the_sixth()
	{
		level2script l = make<level2script>();
		GameObject[] waves = { l.one2, l.two2, l.three2, l.four2, l.five2, l.six2 };
		// wave returns the object so it can be hidden on the same line; only one2 starts shown.
		foreach (GameObject w in waves) wave(w, 1).SetActive(w == l.one2);
		frame();
		// The spline is held while the first wave stands and let go once that wave is cleared.
		held(l.spline2);
		clear(l.one2);
		held(l.spline2, false);
		// Clearing the first wave does not show the second at once; the second appears within 2.5
		// s.
		Assert.False(l.two2.activeSelf);
		run(2.5f);
		// From the second to the fifth wave, clearing one shows the next right away, so each
		// iteration finds its wave already shown.
		for (int i = 1; i < 5; i++)
		{
			Assert.True(waves[i].activeSelf);
			clear(waves[i]);
			Assert.False(waves[i].activeSelf);
		}
		// firststop holds spline12 from the next frame; secondstop, called with okgo2 false, holds
		// spline2.
		held(l.spline12, false);
		l.firststop();
		frame();
		held(l.spline12);
		l.okgo2 = false;
		l.secondstop();
		frame();
		held(l.spline2);
		// The sixth wave emptied while hidden wins only once thirdstop shows it.
		clear(l.six2);
		Assert.Empty(Engine.levels);
		l.thirdstop();
		won();
	}

	[Fact]
	public void level3_holds_until_startnow3_and_is_won_with_the_boss()
	{
		level(3);
		level3script l = make<level3script>();
		l.boss3 = zombie(100, "bosszombie").gameObject;
		hide(l.flow1, l.flow2);
		frame();
		// Held until startnow3, which lets the spline go and turns off the player's
		// MouseController.
		held(l.spline3move);
		l.startnow3();
		frame();
		held(l.spline3move, false);
		Assert.False(l.spline3move.GetComponent<MouseController>().enabled);
		l.stopat10pt();
		l.reachedto22();
		Assert.True(l.flow1.activeSelf && l.flow2.activeSelf);
		// Past its 15 point the boss runs at speed 1; past its 23 point it walks at 0.6.
		l.bossreached15pt();
		Assert.True(l.bossspline.speed == 1 && playing(l.bossspline, "run"));
		l.bossreached23pt();
		Assert.True(l.bossspline.speed == 0.6f && playing(l.bossspline, "walk"));
		// Only the boss's health reaching 0 brings the win.
		Assert.Empty(Engine.levels);
		l.boss3.GetComponent<movescript>().zombiehealth = 0;
		won();
	}

	// Each hit on a zombie brings a throw 1.3 s later, and it lands 0.41 s after that: 5 HP on
	// level 4, 1 on level 24.
	[Theory]
	[InlineData(4, 5)]
	[InlineData(24, 1)]
	public void level4_throws_heads_at_the_player(int levelno, int damage)
	{
		level(levelno);
		level4script l = make<level4script>();
		wave(l.flow, 1);
		l.mpl.damagesprite = obj("damage", typeof(Animator));
		frame();
		Assert.False(l.head.activeSelf);
		for (int i = 1; i <= 2; i++)
		{
			hit(zombie());
			// At 1.26 s after the hit there is no head yet; by 1.36 s it is shown and playing its
			// throw, which brackets the 1.3 s delay.
			run(1.26f);
			Assert.False(l.head.activeSelf);
			run(0.1f);
			Assert.True(l.head.activeSelf && playing(l.head, "headthrowanim"));
			// A throw already playing is not thrown again.
			l.throwns();
			// The damage lands at 1.3 + 0.41 = 1.71 s, so health is unchanged at 1.66 s and has
			// dropped by 1.76 s; on level 4 the first pass goes from 100 to 95.
			run(0.3f);
			Assert.Equal(100 - (i - 1) * damage, l.pl.CurrentHP);
			run(0.1f);
			Assert.Equal(100 - i * damage, l.pl.CurrentHP);
			Assert.True(playing(l.mpl.damagesprite, "damageanim"));
			Assert.False(l.head.activeSelf);
		}
		// Without a new hit, another second costs nothing: health stays at 90 on level 4 and 98 on
		// level 24.
		run(1f);
		Assert.Equal(100 - 2 * damage, l.pl.CurrentHP);
		clear(l.flow);
		won();
	}

	[Fact]
	public void level5_opens_its_flows_on_the_way_and_is_won_at_way20()
	{
		level5script l = make<level5script>();
		GameObject[] flows = { l.flow2, l.flow3, l.flow4, l.flow5, l.flow6 };
		// Each way message must show its own flow, from flow2 to flow6 in order.
		hide(flows);
		wave(l.flow1, 1);
		string[] ways = { "way9reaches", "way12reaches", "way14reaches", "way17reaches", "way19reaches" };
		for (int i = 0; i < 5; i++)
		{
			Engine.Send(l, ways[i]);
			Assert.True(flows[i].activeSelf);
		}
		// way20reaches before flow1 is cleared does not win; the same call after clearing does.
		l.way20reaches();
		run(0.1f);
		Assert.Empty(Engine.levels);
		clear(l.flow1);
		l.way20reaches();
		won();
	}

	[Fact]
	public void level8_rides_to_the_toilet_and_sends_zombies_in_three_groups()
	{
		level8script l = make<level8script>();
		l.playerss.transform.position = new Vector3(5, 0, 0);
		// Ten zombie-tagged agents, all disabled, for the level to send in groups.
		NavMeshAgent[] agents = Enumerable.Range(0, 10).Select(i => obj("z" + i, typeof(Animator), typeof(NavMeshAgent)).GetComponent<NavMeshAgent>()).ToArray();
		foreach (NavMeshAgent a in agents)
		{
			a.tag = "zombie";
			a.enabled = false;
		}
		hide(l.flow);
		frame();
		Assert.Equal("idle", PlayerPrefs.GetString("leveltype"));
		held(l.ppl, false);
		// hmstop opens the toilet door and holds ppl; the hold ends between 2.9 and 3.1 s later.
		l.hmstop();
		Assert.True(playing(l.toiletdoor, "dooropenanim"));
		held(l.ppl);
		run(2.9f);
		held(l.ppl);
		run(0.2f);
		held(l.ppl, false);
		// hmdone marks the player as not moving and sets okgo.
		l.hmdone();
		Assert.Equal("notmoving", PlayerPrefs.GetString("hmmoving"));
		Assert.True(l.okgo);
		bool[] on() { return agents.Select(a => a.enabled).ToArray(); }
		// Agents 0–3 are on right after hmdone, 0–8 after 10.1 s and all ten after a further 15.1
		// s; the first walks to the player's x of 5.
		Assert.Equal(Enumerable.Range(0, 10).Select(i => i < 4), on());
		Assert.True(agents[0].destination.x == 5 && playing(agents[0], "walk"));
		run(10.1f);
		Assert.Equal(Enumerable.Range(0, 10).Select(i => i < 9), on());
		run(15.1f);
		Assert.All(on(), Assert.True);
		l.level8flowactive();
		Assert.True(l.flow.activeSelf);
	}

	[Fact]
	public void level10_holds_at_its_stops_and_is_won_with_the_end_flow()
	{
		level10script l = make<level10script>();
		wave(l.startflow, 1);
		wave(l.endflow, 1).SetActive(false);
		frame();
		Assert.True(l.okgos);
		clear(l.startflow);
		held(l.spline, false);
		Assert.False(l.startflow.activeSelf);
		// moving10 lets the spline go before each stop message.
		foreach (string stop in new[] { "sexyladyanimchg", "stop10", "hmdone", "reachedpoint2" })
		{
			l.moving10();
			frame();
			held(l.spline, false);
			Engine.Send(l, stop);
			frame();
			// Precedence reads this as okgos && ((state == Paused) == (stop != "hmdone")): after
			// hmdone the spline must not be paused, after the other three stops it must be.
			Assert.True(l.okgos && l.spline.state == SWS.splineMove.State.Paused == (stop != "hmdone"));
		}
		// After the stops the lady is standing up and the walking gollum has replaced the other
		// one.
		Assert.True(playing(l.sexylady, "standup"));
		Assert.True(l.gollumwalk.activeSelf && !l.gollum.activeSelf);
		l.activeendflow();
		Assert.True(l.okgos && l.endflow.activeSelf);
		clear(l.endflow);
		won();
	}

	[Fact]
	public void level11_opens_its_waves_from_the_entry_zombie_and_its_stops()
	{
		level(11);
		level11script l = make<level11script>();
		mover(l.entryzombie, 100);
		wave(l.flow, 1);
		wave(l.flow2, 1);
		hide(l.entryzombie, l.flow, l.flow2);
		// The entry zombie appears between 1.9 and 2.1 s.
		run(1.9f);
		Assert.False(l.entryzombie.activeSelf);
		run(0.2f);
		Assert.True(l.entryzombie.activeSelf);
		// With okgos11 set, the entry zombie's death shows flow and clears okgos11.
		l.okgos11 = true;
		l.entryzombie.GetComponent<movescript>().zombiehealth = 0;
		frame();
		Assert.True(l.flow.activeSelf && !l.okgos11);
		clear(l.flow);
		run(0.1f);
		Assert.False(l.flow.activeSelf);
		held(l.spline11, false);
		// stoponce shows flow2 and holds the spline; the hold ends between 2.4 and 2.6 s later.
		l.stoponce();
		Assert.True(l.flow2.activeSelf);
		run(2.4f);
		held(l.spline11);
		run(0.2f);
		held(l.spline11, false);
		// startstop pauses the spline from the next frame for about 2.1 s.
		l.startstop();
		frame();
		Assert.Equal(SWS.splineMove.State.Paused, l.spline11.state);
		run(2.1f);
		held(l.spline11, false);
		clear(l.flow2);
		won();
	}

	[Fact]
	public void level12_and_16_set_the_scene_and_are_won_with_their_flow()
	{
		level12script l = make<level12script>();
		wave(l.flow12, 1);
		frame();
		// Level 12 turns fog on at start.
		Assert.True(RenderSettings.fog);
		clear(l.flow12);
		won();

		Engine.Reset();
		level16script n = make<level16script>();
		wave(n.flow16, 1);
		hide(n.nightscreen);
		frame();
		// Level 16 shows its night screen at start even though the test hid it.
		Assert.True(n.nightscreen.activeSelf);
		clear(n.flow16);
		won();
	}

	[Fact]
	public void level13_releases_once_for_each_cleared_wave()
	{
		level13script l = make<level13script>();
		foreach (GameObject w in new[] { l.nextflow13, l.nextafterflow13, l.final }) wave(w, 1).SetActive(false);
		frame();
		// stoponce13 shows nextflow13 and holds; destroying the entry zombie ends that hold within
		// 0.06 s.
		l.stoponce13();
		frame();
		Assert.True(l.nextflow13.activeSelf);
		held(l.spline13);
		Object.Destroy(l.entryzombie13);
		run(0.06f);
		held(l.spline13, false);
		l.stoptwice13();
		run(0.1f);
		held(l.spline13);
		Assert.True(l.nextafterflow13.activeSelf);
		// Clearing nextflow13 ends the stoptwice13 hold, and clearing nextafterflow13 ends the one
		// from reachedpoint132.
		clear(l.nextflow13);
		held(l.spline13, false);
		l.reachedpoint132();
		run(0.1f);
		held(l.spline13);
		clear(l.nextafterflow13);
		held(l.spline13, false);
		// stopstill shows final and holds until it is cleared.
		l.stopstill();
		frame();
		held(l.spline13);
		Assert.True(l.final.activeSelf);
		clear(l.final);
		won();
	}

	[Fact]
	public void level14_starts_its_path_a_second_in_and_follows_okgos14()
	{
		level14script l = make<level14script>();
		wave(l.flow14, 1);
		// With onStart off, the player's MouseController and the spline stay off until between 1
		// and 1.1 s.
		l.spline14.onStart = false;
		frame();
		Assert.False(l.player14.GetComponent<MouseController>().enabled);
		held(l.spline14);
		run(1.1f);
		Assert.True(l.player14.GetComponent<MouseController>().enabled);
		held(l.spline14, false);
		// Setting okgos14 holds the spline again from the next frame.
		l.okgos14 = true;
		frame();
		held(l.spline14);
		clear(l.flow14);
		won();
	}

	[Fact]
	public void level15_waits_for_each_wave()
	{
		level15script l = make<level15script>();
		foreach (GameObject w in new[] { l.firstslow15, l.secondflow15, l.thirdflow15, l.forthflow15 }) wave(w, 1).SetActive(w == l.firstslow15);
		// The door's Animator starts off so reached2315 can be seen to turn it on.
		l.door.GetComponent<Animator>().enabled = false;
		frame();
		held(l.spline15);
		// The gollum's spline is paused at start, and spline15 is let go within 2.1 s.
		Assert.Equal(SWS.splineMove.State.Paused, l.gollum.GetComponent<SWS.splineMove>().state);
		run(2.1f);
		held(l.spline15, false);
		// checkgo holds while firstslow15 stands; once the wave is cleared and hidden, checkgo no
		// longer holds.
		l.checkgo();
		frame();
		held(l.spline15);
		clear(l.firstslow15);
		held(l.spline15, false);
		Assert.False(l.firstslow15.activeSelf);
		l.checkgo();
		held(l.spline15, false);
		l.checkgo2();
		frame();
		held(l.spline15);
		clear(l.secondflow15);
		held(l.spline15, false);
		// reached1315 sets the gollum moving, and reached1615 shows the third flow.
		l.reached1315();
		Assert.Equal(SWS.splineMove.State.Moving, l.gollum.GetComponent<SWS.splineMove>().state);
		l.reached1615();
		Assert.True(l.thirdflow15.activeSelf);
		l.reached2315();
		// reached2315 holds, shows forthflow15, enables the door and sets speed 3; the hold ends
		// between 2.9 and 3.1 s.
		run(2.9f);
		held(l.spline15);
		Assert.True(l.forthflow15.activeSelf && l.door.GetComponent<Animator>().enabled && l.spline15.speed == 3);
		run(0.2f);
		held(l.spline15, false);
		clear(l.forthflow15);
		won();
	}

	[Fact]
	public void level17_rides_past_the_mirror_rats_and_bats_to_yang()
	{
		level(17);
		level17script l = make<level17script>();
		mover(l.yang, 100);
		mover(l.mirrorzombie, 100);
		foreach (GameObject w in new[] { l.ratflow1, l.batflow1, l.flow3 }) wave(w, 1).SetActive(false);
		hide(l.mirrorzombie);
		// fatzom's spline starts disabled so reachedway12 can be seen to enable it.
		l.fatzom.GetComponent<SWS.splineMove>().enabled = false;
		frame();
		held(l.spline17);
		run(2.1f);
		held(l.spline17, false);
		// reachedway3 holds again; the mirror zombie shows between 2.9 and 3.1 s, and the hold
		// ends within a further second.
		l.reachedway3();
		run(2.9f);
		held(l.spline17);
		Assert.False(l.mirrorzombie.activeSelf);
		run(0.2f);
		Assert.True(l.mirrorzombie.activeSelf);
		run(1f);
		held(l.spline17, false);
		// While the mirror zombie lives, reachedway4 holds without showing ratflow1; after its
		// death the same call shows ratflow1 and frees the spline within 1.1 s.
		l.reachedway4();
		run(1.5f);
		held(l.spline17);
		Assert.False(l.ratflow1.activeSelf);
		l.mirrorzombie.GetComponent<movescript>().zombiehealth = 0;
		l.reachedway4();
		Assert.True(l.ratflow1.activeSelf);
		run(1.1f);
		held(l.spline17, false);
		// After reachedway6 and the rats cleared, the spline is still held and is let go within
		// 1.1 s.
		l.reachedway6();
		clear(l.ratflow1);
		held(l.spline17);
		run(1.1f);
		held(l.spline17, false);
		l.reachedway12();
		Assert.True(l.fatzom.GetComponent<SWS.splineMove>().enabled);
		l.reachedway15();
		Assert.True(l.batflow1.activeSelf && l.batflow1.GetComponentInChildren<SWS.splineMove>().enabled);
		// After reachedway15 the spline runs free for 3.9 s and is held by 4.1 s; it is let go
		// within 0.6 s of the bats being cleared.
		run(3.9f);
		held(l.spline17, false);
		run(0.2f);
		held(l.spline17);
		clear(l.batflow1);
		run(0.6f);
		held(l.spline17, false);
		// letsgoto22 holds and shows flow3; yang's death then wins.
		l.letsgoto22();
		frame();
		held(l.spline17);
		Assert.True(l.flow3.activeSelf);
		l.yang.GetComponent<movescript>().zombiehealth = 0;
		won();
	}

	[Fact]
	public void level18_and_19_open_each_flow_in_turn()
	{
		level18script l = make<level18script>();
		wave(l.flow1, 1);
		wave(l.flow2, 1).SetActive(false);
		frame();
		clear(l.flow1);
		// On level 18, clearing flow1 hides it and shows flow2 at once.
		Assert.True(l.flow2.activeSelf && !l.flow1.activeSelf);
		clear(l.flow2);
		won();

		Engine.Reset();
		level19script n = make<level19script>();
		GameObject[] flows = { n.flow1, n.flow2, n.flow3, n.flow4 };
		// Level 19's flows have six members each; clearing five is enough to show the next flow,
		// while the last flow is cleared in full.
		foreach (GameObject f in flows) wave(f, 6).SetActive(f == n.flow1);
		frame();
		Assert.Equal("notmoving", PlayerPrefs.GetString("hmmoving"));
		for (int i = 0; i < 3; i++)
		{
			Assert.False(flows[i + 1].activeSelf);
			clear(flows[i], 5);
			Assert.True(flows[i + 1].activeSelf);
		}
		clear(n.flow4);
		won();
	}

	[Fact]
	public void level21_blows_the_boss_apart()
	{
		level(21);
		level21script l = make<level21script>();
		mover(l.bosss, 100, "bosszombie");
		// The blast blob rides under the boss until the boss dies.
		l.blastblob.transform.parent = l.bosss.transform;
		wave(l.blastblob, 2).SetActive(false);
		run(0.1f);
		l.bosss.GetComponent<movescript>().zombiehealth = 0;
		frame();
		Assert.False(l.bosss.activeSelf);
		// On death the boss hides and the blob shows, detached, with a Rigidbody on its second
		// child.
		Assert.True(l.blastblob.activeSelf && l.blastblob.transform.parent == null);
		Assert.NotNull(l.blastblob.transform.GetChild(1).GetComponent<Rigidbody>());
		// By 0.14 s the blast plays and the particle system holds 3 particles; about 1 s after the
		// death, nothing has loaded yet.
		run(0.14f);
		Assert.True(l.blastblob.GetComponent<Animation>().IsPlaying("blast"));
		Assert.Equal(3, l.blo.particleCount);
		run(0.9f);
		Assert.Empty(Engine.levels);
		won();
	}

	[Fact]
	public void level23_brings_yang_climbing_and_records_the_win_once()
	{
		level(23);
		level23script l = make<level23script>();
		mover(l.yangzom, 100);
		wave(l.flow, 1);
		wave(l.flow2, 1).SetActive(false);
		hide(l.yangzom);
		frame();
		held(l.pla23spline);
		// Clearing flow ends the start hold; came1 holds again and shows flow2.
		clear(l.flow);
		held(l.pla23spline, false);
		l.came1();
		frame();
		held(l.pla23spline);
		Assert.True(l.flow2.activeSelf);
		clear(l.flow2);
		// Clearing flow2 brings yang in climbing, with his spline off.
		Assert.True(l.yangzom.activeSelf && playing(l.yangzom, "climb"));
		Assert.False(l.yangzom.GetComponent<SWS.splineMove>().enabled);
		l.yangzom.GetComponent<movescript>().zombiehealth = 0;
		// 0.9 s after yang's death nothing has loaded; a single 0.3 s frame then takes the clock
		// past the delay.
		run(0.9f);
		Assert.Empty(Engine.levels);
		// A long frame, as on a hitch.
		Engine.Frame(0.3f);
		won();
	}

	[Fact]
	public void level25_drives_the_boss_and_the_helicopter()
	{
		level25script l = make<level25script>();
		wave(l.bozz, 1);
		hide(l.flow1, l.flow2);
		// The player's MouseController starts off and is on after the first frame.
		l.pla25.GetComponent<MouseController>().enabled = false;
		frame();
		Assert.True(l.pla25.GetComponent<MouseController>().enabled);
		l.reached5pt25level();
		l.reached10pt25level();
		Assert.True(l.flow1.activeSelf && l.flow2.activeSelf);
		// changespeed2 and changespeed1 set the boss spline's speed to 2 and 1.
		l.changespeed2();
		Assert.Equal(2, l.bozzspline.speed);
		l.changespeed1();
		Assert.Equal(1, l.bozzspline.speed);
		l.came9();
		// came9 makes the boss throw and the helicopter play its throw.
		Assert.True(playing(l.bozzspline, "throw") && playing(l.helic, "helicthrow"));
		l.helic.GetComponent<Animator>().Play("blast");
		// In its blast state the helicopter hides between 0.7 and 0.9 s; shown again, it stays for
		// the next second.
		run(0.7f);
		Assert.True(l.helic.activeSelf);
		run(0.2f);
		Assert.False(l.helic.activeSelf);
		l.helic.SetActive(true);
		run(1f);
		Assert.True(l.helic.activeSelf);
		l.helic.SetActive(false);
		l.bozzspline.GetComponent<Animator>().Play("walk");
		// With the boss walking and the helicopter hidden, came9 leaves the walk playing.
		l.came9();
		Assert.True(playing(l.bozzspline, "walk"));
		clear(l.bozz);
		won();
	}

	[Fact]
	public void the_intro_cutscene_plays_in_its_steps()
	{
		startcutscenecutscene c = make<startcutscenecutscene>();
		c.bite = new AudioClip();
		c.zombiescream = new AudioClip();
		c.bozz = new AudioClip { length = 10 };
		// These start hidden, and blastwall sits under beforewall until the wall is blown.
		hide(c.police, c.camerafront, c.desheli, c.mancam, c.man, c.camblob);
		c.blastwall.transform.parent = c.beforewall.transform;
		frame();
		Assert.False(c.femaleside.activeSelf || c.fatside.activeSelf);
		// The police and the background group show between 3.9 and 4.1 s.
		run(3.9f);
		Assert.False(c.police.activeSelf);
		run(0.2f);
		Assert.True(c.police.activeSelf && c.zmocmngbg.activeSelf);
		c.police.GetComponent<Animator>().Play("walk");
		frame();
		// Once the police walk, their spline speed is 0.3.
		Assert.Equal(0.3f, c.police.GetComponent<SWS.splineMove>().speed);
		run(1.04f);
		// About a second later the blob camera shows, the blob kicks, the female side shows and
		// the fat side's spline is at 0. A second after that the blob screams, the fat side moves
		// at 1, and the wall is swapped and detached.
		Assert.True(c.camblob.activeSelf && c.blobzom.GetComponent<Animation>().IsPlaying("kick"));
		Assert.True(c.femaleside.activeSelf && c.fatside.GetComponent<SWS.splineMove>().speed == 0);
		run(1f);
		Assert.True(c.blobzom.GetComponent<Animation>().IsPlaying("scream") && c.fatside.GetComponent<SWS.splineMove>().speed == 1);
		Assert.True(c.blastwall.activeSelf && !c.beforewall.activeSelf && c.blastwall.transform.parent == null);
		run(3f);
		// The blob then plays the bozz clip; 2.1 s later the helicopter shows with the scene's
		// AudioSource off, and 7 s after that the man and his camera show.
		Assert.True(c.blobzom.GetComponent<AudioSource>().isPlaying && c.blobzom.GetComponent<AudioSource>().clip == c.bozz);
		run(2.1f);
		Assert.True(c.desheli.activeSelf && !c.GetComponent<AudioSource>().enabled);
		run(7f);
		Assert.True(c.mancam.activeSelf && c.man.activeSelf);
		// Once the side camera plays hmm, it gives way to the front camera.
		c.cameraside.GetComponent<Animator>().Play("hmm");
		frame();
		Assert.True(!c.cameraside.activeSelf && c.camerafront.activeSelf);
		c.startbite();
		Assert.True(c.police.GetComponent<AudioSource>().clip == c.bite && playing(c.police, "bite"));
		// After startfall the female becomes femalescream within 1.1 s and femaledie 2 s later;
		// the police then carry the zombie scream clip.
		c.startfall();
		run(1.1f);
		Assert.True(!c.female.activeSelf && c.femalescream.activeSelf);
		run(2f);
		Assert.True(!c.femalescream.activeSelf && c.femaledie.activeSelf);
		run(2f);
		Assert.True(c.police.GetComponent<AudioSource>().clip == c.zombiescream);
		// gotogame loads Demo1 on the next frame.
		c.gotogame();
		frame();
		Assert.Equal(new[] { "Demo1" }, Engine.levels);
	}
}
