/*
 * Base for the scene tests. It holds helpers that build GameObjects with given components, advance
 * the Engine by a frame or by seconds, and assert shared outcomes such as a paused path mover or a
 * won level. All state goes through Engine and PlayerPrefs.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts from an empty scene and an empty PlayerPrefs store, and builds its scene as a
// scene file would.
public abstract class SceneTest
{
	/// <summary>
	/// Scenes.parts plus four more types; make puts them all on the new object before adding T and
	/// passes them on to Scenes.fill.
	/// </summary>
	protected static readonly Type[] kit = Scenes.parts.Concat(new[] { typeof(MouseController), typeof(Rigidbody), typeof(SWS.splineMove), typeof(Animation) }).ToArray();

	/// <summary>
	/// xUnit creates a new instance for every test, so Engine.Reset runs before each one.
	/// </summary>
	protected SceneTest() { Engine.Reset(); }

	protected static GameObject obj(string name, params Type[] components) { return new GameObject(name, components); }
	protected static T make<T>() where T : MonoBehaviour { return Scenes.fill(obj(typeof(T).Name, kit).AddComponent<T>(), kit); }
	protected static void run(float seconds) { Engine.Run(seconds); }
	protected static void frame() { Engine.Frame(); }
	protected static levelnoscript level(int n) { levelnoscript l = make<levelnoscript>(); l.levelno = n; return l; }
	/// <summary>
	/// Checks the current state on animator layer 0 only.
	/// </summary>
	protected static bool playing(GameObject g, string state) { return g.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName(state); }
	protected static bool playing(Component c, string state) { return playing(c.gameObject, state); }
	protected static void hide(params GameObject[] all) { foreach (GameObject g in all) g.SetActive(false); }

	/// <summary>
	/// Tags the object, gives it the health, and creates a new goal and blood object for each
	/// mover.
	/// </summary>
	protected static movescript mover(GameObject g, int health, string tag = "zombie")
	{
		g.tag = tag;
		movescript m = g.AddComponent<movescript>();
		m.zombiehealth = health;
		m.goal = obj("goal").transform;
		m.blood = obj("blood");
		return m;
	}

	// A zombie on a path, running, with its head.
	protected static movescript zombie(int health = 100, string tag = "zombie")
	{
		movescript m = mover(obj("zombie", typeof(Animator), typeof(AudioSource), typeof(SWS.splineMove), typeof(NavMeshAgent)), health, tag);
		// Only objects tagged "zombie" get a head with a headshotscript.
		if (tag == "zombie") m.headshotsscript = obj("head").AddComponent<headshotscript>();
		m.GetComponent<Animator>().Play("run");
		return m;
	}

	protected static GameObject hit(Component target) { return hit(target.gameObject); }
	protected static GameObject hit(GameObject target)
	{
		GameObject t = obj("tracer");
		t.tag = "tracer";
		// Reports a collision between the target and a "tracer"-tagged object, using the fixed
		// vectors (1, 2, 3) and up.
		Engine.Collide(target, t, new Vector3(1, 2, 3), Vector3.up);
		return t;
	}

	protected static GameObject wave(GameObject parent, int zombies)
	{
		for (int i = 0; i < zombies; i++) obj("z" + i).transform.parent = parent.transform;
		return parent;
	}

	protected static void clear(GameObject wave, int leave = 0)
	{
		// Destroys every child from index leave onward, then runs 0.06 s so the wave can react.
		for (int i = leave; i < wave.transform.childCount; i++) UnityEngine.Object.Destroy(wave.transform.GetChild(i).gameObject);
		run(0.06f);
	}

	protected static void held(SWS.splineMove s, bool yes = true)
	{
		// yes means Paused with "notmoving"; otherwise Moving with "moving".
		Assert.Equal(yes ? SWS.splineMove.State.Paused : SWS.splineMove.State.Moving, s.state);
		Assert.Equal(yes ? "notmoving" : "moving", PlayerPrefs.GetString("hmmoving"));
	}

	protected static void won()
	{
		// After 0.1 s the win must be recorded, levelcount must be 1, and gameendscene must be the
		// only level requested.
		run(0.1f);
		Assert.Equal("win", PlayerPrefs.GetString("winorloose"));
		Assert.Equal(1, PlayerPrefs.GetInt("levelcount"));
		Assert.Equal(new[] { "gameendscene" }, Engine.levels);
	}
}
