/*
 * Covers scripts shared across levels: the win once the last zombie is gone, scenery and settings
 * chosen by level number, and the level manager's intro timing and wave order. It also covers the
 * zombie script's handling of hits, deaths, headshots, triggers and sound, plus several small
 * scripts. Tests set the level number with level, build objects with make, obj and zombie, and
 * advance time with run and frame. They then check animator states, spline and agent state,
 * PlayerPrefs counters and loaded levels, calling Engine.Reset before each case when one test
 * covers several.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class LevelTests : SceneTest
{
	[Fact]
	public void a_level_is_won_once_its_last_zombie_is_gone()
	{
		level(1);
		make<wennolevelscript>();
		GameObject z = obj("z");
		z.tag = "zombie";
		// While a zombie-tagged object exists the level is not won; destroying it wins.
		run(0.1f);
		Assert.Empty(Engine.levels);
		UnityEngine.Object.Destroy(z);
		won();
	}

	[Fact]
	public void level_setup_follows_the_level_number()
	{
		for (int n = 1; n <= 26; n++)
		{
			Engine.Reset();
			levelnoscript l = level(n);
			frame();
			// The chain is tested in order, so 18 and 21 match military before n <= 7, and 5–7 are
			// ofc; n = 13, for example, gets null, so no scenery group may be shown.
			string scenery = n <= 4 || n == 18 || n == 21 ? "military" : n <= 7 ? "ofc" : n == 12 || n == 14 || n == 16 ? "gravyyard" : n == 19 || n == 20 ? "river" : n == 22 || n == 24 || n == 25 ? "building" : null;
			// The null is dropped from the expected list, so the shown groups' names must be
			// exactly that one name or nothing.
			Assert.Equal(new[] { scenery }.Where(s => s != null), new[] { l.military, l.ofc, l.gravyyard, l.river, l.building }.Where(g => g.activeSelf).Select(g => g.name));
			// Fog is on only for 5, 24 and 25; both health bars only for 3, 21 and 25; hmmoving is
			// notmoving for 4, 22 and 26 and empty elsewhere.
			Assert.Equal(n == 5 || n == 24 || n == 25, RenderSettings.fog);
			Assert.Equal(n == 3 || n == 21 || n == 25, l.healthbg.activeSelf && l.healthfg.activeSelf);
			Assert.Equal(n == 4 || n == 22 || n == 26 ? "notmoving" : "", PlayerPrefs.GetString("hmmoving"));
			// On every level the blood sprite plays its damage animation with its UISprite on.
			Assert.True(playing(l.bloodsprite, "damageanim") && l.bloodsprite.GetComponent<UISprite>().enabled);
		}
	}

	/// <summary>
	/// A level manager for level n with the given number of waves, each built by wave(…, 3) and all
	/// hidden, so the manager decides what to show.
	/// </summary>
	static levelmgr manager(int n, int flows)
	{
		level(n);
		levelmgr m = make<levelmgr>();
		m.flows = Enumerable.Range(0, flows).Select(i => wave(obj("flow" + i, kit), 3)).ToArray();
		hide(m.flows);
		return m;
	}

	[Fact]
	public void the_intro_holds_the_player_for_the_level_then_hands_over()
	{
		levelmgr m = manager(3, 1);
		// Level 3's intro ends between 7.26 and 7.36 s: startcut is destroyed and the player and
		// first flow are shown.
		run(7.26f);
		Assert.False(m.player.activeSelf);
		Assert.True(m.startcut.activeSelf);
		run(0.1f);
		// A destroyed Unity object compares equal to null.
		Assert.True(m.startcut == null);
		Assert.True(m.player.activeSelf && m.flows[0].activeSelf);

		Engine.Reset();
		m = manager(1, 1);
		// On level 1 the cameras switch between 10.06 and 10.16 s, and the player shows between
		// 15.36 and 15.56 s.
		run(10.06f);
		Assert.False(m.cam2.activeSelf);
		run(0.1f);
		Assert.True(m.cam2.activeSelf);
		Assert.False(m.cam1.activeSelf);
		run(5.2f);
		Assert.False(m.player.activeSelf);
		run(0.2f);
		Assert.True(m.player.activeSelf);

		Engine.Reset();
		m = manager(2, 1);
		// Level 2 uses a camera tagged womentiedcam; it is enabled by 7.06 s, the player shows
		// between 13.16 and 13.36 s, and the flow's agent is enabled by then.
		GameObject cam = obj("womentiedcam", typeof(Camera));
		cam.tag = "womentiedcam";
		cam.GetComponent<Camera>().enabled = false;
		obj("agent", typeof(NavMeshAgent)).transform.parent = m.flows[0].transform;
		m.flows[0].GetComponentInChildren<NavMeshAgent>().enabled = false;
		run(7.06f);
		Assert.True(cam.GetComponent<Camera>().enabled);
		run(6.1f);
		Assert.False(m.player.activeSelf);
		run(0.2f);
		Assert.True(m.player.activeSelf);
		Assert.True(m.flows[0].GetComponentInChildren<NavMeshAgent>().enabled);
	}

	[Fact]
	public void waves_follow_each_other_and_the_last_asks_for_Demo1()
	{
		levelmgr m = manager(5, 3);
		m.leveltype = "walk";
		frame();
		Assert.Equal("walk", PlayerPrefs.GetString("leveltype"));
		Assert.Equal(new[] { true, false, false }, m.flows.Select(f => f.activeSelf));
		// Clearing two of three members shows the next flow; only the last flow, cleared in full,
		// asks for Demo1.
		clear(m.flows[0], 2);
		Assert.True(m.flows[1].activeSelf);
		clear(m.flows[1], 2);
		Assert.True(m.flows[2].activeSelf);
		Assert.Empty(Engine.levels);
		clear(m.flows[2]);
		Assert.Equal(new[] { "Demo1" }, Engine.levels);
	}

	[Fact]
	public void a_hit_costs_health_by_level_and_sets_the_run()
	{
		// level, damage, spline speed after the hit (0: the agent takes over)
		foreach (int[] c in new[] { new[] { 1, 20, 3 }, new[] { 10, 20, 5 }, new[] { 19, 20, 7 }, new[] { 5, 20, 1 }, new[] { 6, 20, 0 }, new[] { 26, 50, 0 }, new[] { 4, 50, 3 } })
		{
			Engine.Reset();
			level(c[0]);
			movescript m = zombie();
			// A zombie may have no head to shoot.
			if (c[0] == 6) m.headshotsscript = null;
			run(0.1f);
			// hit returns the tracer, which is gone by the next frame.
			GameObject tracer = hit(m);
			// Damage is 20 on levels 1, 10, 19, 5 and 6 and 50 on 26 and 4; level 26, for example,
			// leaves 50.
			Assert.Equal(100 - c[1], m.zombiehealth);
			Assert.Equal(new Vector3(1, 2, 3), GameObject.Find("blood(Clone)").transform.position);
			// After a hit the zombie runs with agent speed 4.5; on levels 6 and 26 the spline
			// stops and the agent heads for goal, elsewhere the spline speed becomes the listed 3,
			// 5, 7, 1 or 3.
			Assert.True(playing(m, "run") && m.anothershooting);
			Assert.Equal(4.5f, m.agent.speed);
			SWS.splineMove s = m.GetComponent<SWS.splineMove>();
			if (c[2] > 0) Assert.Equal(c[2], s.speed);
			else Assert.True(s.state == SWS.splineMove.State.Stopped && m.agent.enabled && m.agent.destination.z == m.goal.position.z);
			frame();
			Assert.True(tracer == null);
		}

		// With the level manager on level 2 a shambling zombie only staggers.
		Engine.Reset();
		manager(2, 0);
		movescript z = zombie();
		// Under the level 2 manager a shambling zombie plays walkhit2 and its spline keeps moving.
		z.GetComponent<Animator>().Play("shamble");
		run(0.1f);
		hit(z);
		Assert.True(playing(z, "walkhit2"));
		Assert.Equal(SWS.splineMove.State.Moving, z.GetComponent<SWS.splineMove>().state);
	}

	[Fact]
	public void a_zombie_at_0_dies_once_and_is_counted()
	{
		level(1);
		// 20 health and one 20-point hit on level 1 leave 0: bodyhit plays, agent and spline stop,
		// and spline speed is 0.
		movescript m = zombie(20);
		run(0.1f);
		hit(m);
		frame();
		Assert.True(playing(m, "bodyhit"));
		Assert.False(m.agent.enabled || m.GetComponent<SWS.splineMove>().enabled);
		Assert.Equal(0f, m.GetComponent<SWS.splineMove>().speed);
		m.GetComponent<Animator>().Play("lying");
		// A second hit on a lying zombie keeps health at 0 and the lying state.
		hit(m);
		frame();
		Assert.Equal(0, m.zombiehealth);
		Assert.True(playing(m, "lying"));
		// The zombie is removed between 1.9 and 2.0 s after that frame, and killscount becomes 1.
		run(1.9f);
		Assert.True(m != null);
		run(0.1f);
		Assert.True(m == null);
		Assert.Equal(1, PlayerPrefs.GetInt("killscount"));

		movescript boss = zombie(10, "bosszombie");
		run(0.1f);
		hit(boss);
		// A boss stays longer: still present with bodyhit at 4.0 s, gone by 4.2 s.
		run(3.9f);
		Assert.True(boss != null && playing(boss, "bodyhit"));
		run(0.2f);
		Assert.True(boss == null);
	}

	[Fact]
	public void no_death_while_a_headshot_is_pending()
	{
		level(1);
		movescript m = zombie(0);
		// At health 0 with donehere set the zombie keeps running; clearing donehere lets bodyhit
		// start on the next frame.
		m.headshotsscript.donehere = true;
		run(0.1f);
		Assert.True(playing(m, "run"));
		m.headshotsscript.donehere = false;
		frame();
		Assert.True(playing(m, "bodyhit"));
	}

	[Fact]
	public void a_boss_takes_10_a_hit_and_screams_below_100()
	{
		level(1);
		movescript m = zombie(110, "bosszombie");
		m.GetComponent<Animator>().Play("walk");
		run(0.1f);
		// A boss loses 10 a hit: 110 becomes 100 with walkhit, and the next hit gives 90, below
		// 100, with the scream and its sound.
		hit(m);
		Assert.Equal(100, m.zombiehealth);
		Assert.True(playing(m, "walkhit"));
		hit(m);
		Assert.True(playing(m, "scream") && m.GetComponent<AudioSource>().isPlaying);
	}

	[Fact]
	public void the_player_trigger_starts_the_attack_and_leaving_resumes()
	{
		foreach (int n in new[] { 2, 1, 14 })
		{
			Engine.Reset();
			level(n);
			movescript m = zombie();
			GameObject player = obj("player");
			player.tag = "Player";
			run(0.1f);
			// The Player trigger pauses the spline on level 2 and stops it on 1 and 14, plays
			// shoot, stops and disables the agent and turns gravity off.
			Engine.Enter(m.gameObject, player);
			SWS.splineMove s = m.GetComponent<SWS.splineMove>();
			Assert.Equal(n == 2 ? SWS.splineMove.State.Paused : SWS.splineMove.State.Stopped, s.state);
			Assert.True(playing(m, "shoot") && m.shooting && m.agent.isStopped && !m.agent.enabled);
			Assert.False(m.GetComponent<Rigidbody>().useGravity);
			// Leaving plays shamble except on level 1, resumes the spline only on level 2 and
			// turns the agent back on only on level 14.
			Engine.Exit(m.gameObject, player);
			Assert.Equal(n != 1, playing(m, "shamble"));
			Assert.Equal(n == 2, s.state == SWS.splineMove.State.Moving);
			Assert.Equal(n == 14, m.agent.enabled);
		}
		// A boss has no head script, and attacks all the same.
		movescript boss = zombie(100, "bosszombie");
		GameObject you = obj("you");
		you.tag = "Player";
		run(0.1f);
		Engine.Enter(boss.gameObject, you);
		Assert.True(playing(boss, "shoot") && boss.shooting);
		GameObject look = obj("look");
		look.tag = "lookandrun";
		movescript z = zombie();
		run(0.1f);
		// A lookandrun trigger makes a zombie run at agent speed 4.5, and makes a boss run as
		// well.
		Engine.Enter(z.gameObject, look);
		Assert.True(playing(z, "run") && z.agent.speed == 4.5f);
		Engine.Enter(boss.gameObject, look);
		Assert.True(playing(boss, "run"));
		GameObject help = obj("help");
		help.tag = "help";
		// A collision with a help-tagged object asks for Demo1.
		Engine.Collide(z.gameObject, help, new Vector3(), Vector3.up);
		Assert.Equal(new[] { "Demo1" }, Engine.levels);
	}

	[Fact]
	public void a_boss_on_level_3_pauses_to_scream_every_13_seconds()
	{
		level(3);
		level3script l = make<level3script>();
		movescript boss = zombie(500, "bosszombie");
		l.bossspline = boss.GetComponent<SWS.splineMove>();
		l.boss3 = boss.gameObject;
		run(0.1f);
		// The level 3 boss pauses to scream at start, runs again by 2.3 s and is paused again by
		// 13.1 s.
		Assert.Equal(SWS.splineMove.State.Paused, l.bossspline.state);
		Assert.True(playing(boss, "scream") && boss.GetComponent<AudioSource>().isPlaying);
		run(2.2f);
		Assert.Equal(SWS.splineMove.State.Moving, l.bossspline.state);
		Assert.True(playing(boss, "run"));
		run(10.8f);
		Assert.Equal(SWS.splineMove.State.Paused, l.bossspline.state);
	}

	[Fact]
	public void a_headshot_kills_outright_and_counts()
	{
		level(1);
		GameObject sprite = obj("headshotsprite", typeof(Animator), typeof(UISprite));
		sprite.GetComponent<Animator>().Play("empty");
		GameObject sound = obj("headshotsoundobject", typeof(AudioSource));
		GameObject coin = obj("coin", typeof(ParticleSystem), typeof(AudioSource));
		movescript m = zombie();
		headshotscript h = m.headshotsscript;
		h.itszombie = m.gameObject;
		h.headblood = obj("headblood");
		PlayerPrefs.SetString("sound", "on");
		run(0.1f);
		Assert.False(sprite.GetComponent<UISprite>().enabled);
		// A headshot sets health to 0 at once, plays headshot, stops agent and spline, plays sound
		// and coin, counts one headshot and shows the sprite.
		hit(h);
		frame();
		Assert.Equal(0, m.zombiehealth);
		Assert.True(playing(m, "headshot"));
		Assert.False(m.agent.enabled || m.GetComponent<SWS.splineMove>().enabled);
		Assert.True(sound.GetComponent<AudioSource>().isPlaying && coin.GetComponent<ParticleSystem>().isPlaying && coin.GetComponent<AudioSource>().isPlaying);
		Assert.Equal(1, PlayerPrefs.GetInt("headcount"));
		Assert.True(sprite.GetComponent<UISprite>().enabled);
		// A second headshot neither counts nor changes health; the zombie is removed between 1.9
		// and 2.0 s.
		hit(h);
		Assert.Equal(1, PlayerPrefs.GetInt("headcount"));
		Assert.Equal(0, m.zombiehealth);
		run(1.9f);
		Assert.True(m != null);
		run(0.1f);
		Assert.True(m == null);

		PlayerPrefs.SetString("sound", "off");
		// With sound off, a newly made zombie leaves the headshot sound source disabled.
		zombie();
		run(0.1f);
		Assert.False(sound.GetComponent<AudioSource>().enabled);

		// A scene without the headshot sound still bleeds, spends the tracer and removes the zombie.
		UnityEngine.Object.Destroy(sound);
		frame();
		m = zombie();
		h = m.headshotsscript;
		h.itszombie = m.gameObject;
		h.headblood = obj("quietblood");
		run(0.1f);
		GameObject tracer = hit(h);
		frame();
		Assert.True(tracer == null && GameObject.Find("quietblood(Clone)") != null);
		run(2f);
		Assert.True(m == null);
	}

	[Fact]
	public void a_seen_zombie_voices_its_health_and_kind()
	{
		level(1);
		movescript m = zombie();
		audiosscript a = m.gameObject.AddComponent<audiosscript>();
		a.scream = new AudioClip();
		a.cough = new AudioClip();
		a.thick = new AudioClip();
		a.femalezombie = new AudioClip();
		GameObject body = obj("male", typeof(Renderer), typeof(rendererfindscript));
		body.transform.parent = m.transform;
		// The body is visible, so the zombie voices: a male body plays thick, already more than
		// 0.05 s in.
		body.GetComponent<Renderer>().isVisible = true;
		AudioSource source = m.GetComponent<AudioSource>();
		PlayerPrefs.SetString("sound", "on");
		run(0.1f);
		Assert.Same(a.thick, source.clip);
		Assert.True(source.time > 0.05f);
		// The clip follows body name and health: female gives femalezombie, 50 health gives cough,
		// 0 gives scream.
		body.name = "female";
		frame();
		Assert.Same(a.femalezombie, source.clip);
		m.zombiehealth = 50;
		frame();
		Assert.Same(a.cough, source.clip);
		m.zombiehealth = 0;
		frame();
		Assert.Same(a.scream, source.clip);
		source.Stop();
		PlayerPrefs.SetString("sound", "off");
		// With sound off nothing restarts after a stop; an invisible body sets stop on its
		// rendererfindscript.
		frame();
		Assert.False(source.isPlaying);
		body.GetComponent<Renderer>().isVisible = false;
		frame();
		Assert.True(body.GetComponent<rendererfindscript>().stop);
	}

	[Fact]
	public void hit_effects()
	{
		iconshowscript icon = make<iconshowscript>();
		GameObject z = obj("z");
		z.tag = "zombie";
		// A zombie collision spawns the icon at the contact point.
		Engine.Collide(icon.gameObject, z, new Vector3(4, 5, 6), Vector3.up);
		Assert.Equal(new Vector3(4, 5, 6), GameObject.Find("icon(Clone)").transform.position);

		level(17);
		level17script l17 = make<level17script>();
		mover(l17.yang, 100);
		wave(l17.ratflow1, 1).SetActive(false);
		GameObject mirror = obj("mirror", typeof(Animator), typeof(SWS.splineMove));
		mirror.tag = "zombie";
		mirror.AddComponent<mirrorzombiescript>().bloodparti = obj("bloodparti");
		run(0.1f);
		hit(mirror);
		// The mirror zombie dies with blood and a stopped spline; ratflow1 shows between 1.0 and
		// 1.2 s later, okgos17 is cleared and the mirror is removed.
		Assert.True(playing(mirror, "die") && GameObject.Find("bloodparti(Clone)") != null);
		Assert.Equal(SWS.splineMove.State.Stopped, mirror.GetComponent<SWS.splineMove>().state);
		run(0.9f);
		Assert.False(l17.ratflow1.activeSelf);
		run(0.2f);
		Assert.True(l17.ratflow1.activeSelf && !l17.okgos17 && mirror == null);

		level10script l10 = make<level10script>();
		wave(l10.endflow, 1);
		GameObject lady = obj("lady", typeof(Animator));
		lady.tag = "zombie";
		sexyladylevel10script s = lady.AddComponent<sexyladylevel10script>();
		s.ladyhealth = 40;
		s.bloodspat = obj("bloodspat");
		s.goalspla = l10.gameObject;
		run(0.1f);
		l10.okgos = true;
		hit(lady);
		frame();
		// The lady loses 20 a hit from 40: the first hit leaves okgos alone, the second plays
		// frontdie and clears okgos, and she is removed within 2.1 s.
		Assert.Equal(20, s.ladyhealth);
		Assert.True(l10.okgos);
		hit(lady);
		frame();
		Assert.True(playing(lady, "frontdie") && !l10.okgos);
		run(2.1f);
		Assert.True(lady == null);
	}

	[Fact]
	public void small_parts()
	{
		transformscript follow = make<transformscript>();
		follow.targetplace.transform.position = new Vector3(1, 2, 3);
		weaponcontroller w = make<weaponcontroller>();
		w.weapons = Enumerable.Range(0, 6).Select(i => obj("weapon" + i)).ToArray();
		level3doorclosescript door = obj("door", typeof(Animator)).AddComponent<level3doorclosescript>();
		level24script blade = make<level24script>();
		blade.pla24.transform.rotation = Quaternion.Euler(0, 90, 0);
		run(0.1f);
		Assert.Equal(new Vector3(1, 2, 3), follow.transform.position);
		// After start, only the third weapon is shown.
		Assert.Equal(new[] { w.weapons[2] }, w.weapons.Where(g => g.activeSelf));
		Quaternion turned = blade.blade.transform.rotation;
		frame();
		// The level 24 blade turns every frame.
		Assert.NotEqual(turned, blade.blade.transform.rotation);
		run(6.1f);
		// The door's close animation starts between 6.2 and 6.4 s.
		Assert.False(playing(door, "doorcloseanim"));
		run(0.2f);
		Assert.True(playing(door, "doorcloseanim"));

		GameObject z = obj("z", typeof(Animator), typeof(SWS.splineMove));
		z.tag = "zombie";
		// Each call sets its animation at once, and the run also sets spline speed 2.
		z.AddComponent<level22zombiejumpscript>().reachedway22level2pt();
		Assert.True(playing(z, "jump"));
		z.AddComponent<level15zombiescript>().zomway1reached();
		Assert.True(playing(z, "run") && z.GetComponent<SWS.splineMove>().speed == 2);

		// The trigger's console output is captured by swapping Console.Out, which is restored
		// before asserting.
		TextWriter console = Console.Out;
		StringWriter log = new StringWriter();
		Console.SetOut(log);
		Engine.Enter(obj("stop").AddComponent<stopnavmeshscript>().gameObject, z);
		Console.SetOut(console);
		Assert.Contains("KVNN", log.ToString());
	}
}
