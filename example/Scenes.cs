// Builds the game's scenes as their scene files would: objects, tags and the fields the scripts read.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Scenes
{
	// The components the scripts read from a scene object.
	public static readonly Type[] parts = { typeof(Animator), typeof(AudioSource), typeof(UISprite), typeof(ParticleSystem), typeof(UISlider), typeof(UIDragScrollView) };

	// Gives each empty GameObject or component field of b an object of its own, named after the field.
	public static T fill<T>(T b, params Type[] components) where T : MonoBehaviour
	{
		foreach (FieldInfo f in b.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance).Where(f => f.GetValue(b) == null))
		{
			if (f.FieldType == typeof(GameObject)) f.SetValue(b, new GameObject(f.Name, components));
			else if (typeof(Component).IsAssignableFrom(f.FieldType))
			{
				GameObject g = new GameObject(f.Name, components.Concat(new[] { typeof(MouseController) }).ToArray());
				f.SetValue(b, g.GetComponentsInChildren<Component>().FirstOrDefault(f.FieldType.IsInstanceOfType) ?? g.AddComponent(f.FieldType));
			}
		}
		return b;
	}

	// The first scene: a main camera and the ad-config loader.
	public static MTSReadXML first()
	{
		new GameObject("Main Camera", typeof(Camera)).tag = "MainCamera";
		return new GameObject("MTSReadXML").AddComponent<MTSReadXML>();
	}

	public static mainmenuplayscript mainMenu()
	{
		mainmenuplayscript m = new GameObject("mainmenu").AddComponent<mainmenuplayscript>();
		foreach (FieldInfo f in typeof(mainmenuplayscript).GetFields())
		{
			if (f.FieldType == typeof(int[])) f.SetValue(m, Enumerable.Range(1, 6).Select(i => f.Name.StartsWith("price") ? 500 * i : i).ToArray());
			int size = f.Name == "Claim_Anount_Gob" ? 8 : f.Name == "levelnolabel" ? 25 : f.Name == "weaponshowlist" || f.Name == "citybglist" ? 5 : 6;
			if (f.FieldType == typeof(GameObject[])) f.SetValue(m, Enumerable.Range(0, size).Select(i => new GameObject(f.Name + i, parts)).ToArray());
		}
		fill(m, parts);
		// The panels wait for Update to open them.
		foreach (GameObject panel in new[] { m.menu, m.options, m.packages, m.dailyreward, m.gunselect, m.upgrades, m.arsenal, m.missions, m.tutorial, m.showupgradewarning, m.enoughmoney, m.enoughdiamonds }) panel.SetActive(false);
		for (int i = 0; i < 3; i++) new GameObject("menuitem" + i, typeof(Animator)).transform.parent = m.menu.transform;
		new GameObject("coinitem", typeof(Animator)).transform.parent = m.coins.transform;
		new GameObject("menusound", typeof(mainmenusingleaudioscript), typeof(AudioSource));
		return m;
	}
}
