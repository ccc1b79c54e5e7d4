/*
 * Checks how the start scene reads its ad and game config. Each test instance starts a loopback
 * HTTP server in its constructor. Tests put response bodies into files under the paths the code
 * will request, and call settings to copy the shipped Resources folder into a fresh temporary
 * directory whose settings file points at those URLs. They then start the first scene, advance
 * time, and assert on the reader's values, the loaded levels and the paths recorded in requests.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using UnityEngine;
using Xunit;

public class AdConfigTests : SceneTest, IDisposable
{
	// A loopback server: serves its files, 404 for the rest, and records the paths asked for.
	readonly HttpListener server = new HttpListener();
	/// <summary>
	/// Keyed by the request path without its leading slash, so files["config"] answers url +
	/// "config"; any path missing here gets a 404.
	/// </summary>
	readonly Dictionary<string, string> files = new Dictionary<string, string>();
	/// <summary>
	/// Every path asked for, in arrival order; the listener loop runs on a worker thread, so it
	/// adds to the list under a lock on it.
	/// </summary>
	readonly List<string> requests = new List<string>();
	readonly string url;
	/// <summary>
	/// The shipped config text, read once; served() and several tests build served configs from it
	/// by string replacement, so those replacements depend on its exact text.
	/// </summary>
	static readonly string bundled = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Resources", "gameconfig.xml"));

	public AdConfigTests()
	{
		// Port 0 lets the OS pick a free port; the TcpListener is stopped straight away so
		// HttpListener can bind that same port on loopback.
		TcpListener free = new TcpListener(IPAddress.Loopback, 0);
		free.Start();
		url = "http://127.0.0.1:" + ((IPEndPoint)free.LocalEndpoint).Port + "/";
		free.Stop();
		server.Prefixes.Add(url);
		server.Start();
		// Answers one request at a time in a loop until Dispose closes the listener.
		Task.Run(async () =>
		{
			while (true)
			{
				HttpListenerContext c = await server.GetContextAsync();
				string path = c.Request.Url.AbsolutePath.TrimStart('/'), body;
				lock (requests) requests.Add(path);
				// The body goes out as UTF-8; an unknown path gets only status 404 and no body,
				// which the reader has to treat as a failed download.
				if (files.TryGetValue(path, out body)) c.Response.OutputStream.Write(Encoding.UTF8.GetBytes(body));
				else c.Response.StatusCode = 404;
				// Closing the response ends the request so the client receives its reply.
				c.Response.Close();
			}
		});
	}

	public void Dispose() { server.Close(); }

	// A copy of the shipped settings in a temporary dataPath, pointed at this server.
	static void settings(string xmlUrl, string backup = "", bool portrait = false, string next = "MainMenu")
	{
		// A new GUID-named directory per call keeps each test's edited settings apart.
		string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(Path.Combine(dir, "Resources"));
		foreach (string f in Directory.GetFiles(Path.Combine(AppContext.BaseDirectory, "Resources"))) File.Copy(f, Path.Combine(dir, "Resources", Path.GetFileName(f)));
		string editor = Path.Combine(dir, "Resources", "EditorDetails.xml");
		// Edits the copied settings as text: both URLs are inserted right after their opening
		// tags, every False becomes the portrait flag's ToString (True or False), and the scene
		// name before a closing tag becomes next.
		File.WriteAllText(editor, File.ReadAllText(editor).Replace("<XmlUrl>", "<XmlUrl>" + xmlUrl).Replace("<BackUpXmlUrl>", "<BackUpXmlUrl>" + backup).Replace("False", portrait.ToString()).Replace("MainMenu<", next + "<"));
		// From here on the scene reads its settings from this copy.
		Application.dataPath = dir;
	}

	string served(string publisher)
	{
		// Makes a served config distinguishable from the bundled one: a new publisher, the mg1/mg2
		// links prefixed with their own names, need set to true, a left link, a left icon the
		// server answers, a right icon that gets 404, a promo code and a 2.5 s ad delay.
		return bundled.Replace("Zombie+Studio", publisher).Replace("mg1 linkto=\"", "mg1 linkto=\"mg1").Replace("mg2 linkto=\"", "mg2 linkto=\"mg2").Replace("need=\"false\"", "need=\"true\"")
			.Replace("leftlinkto=\"\"", "leftlinkto=\"left\"").Replace("lefticonlinkto=\"\"", "lefticonlinkto=\"" + url + "icon\"").Replace("righticonlinkto=\"\"", "righticonlinkto=\"" + url + "missing\"")
			.Replace("</gameconfigs>", "<Promo code=\"P1\" /><AdDelay seconds=\"2.5\" /></gameconfigs>");
	}

	[Fact]
	public void with_no_server_the_bundled_config_is_read_and_the_menu_follows_after_the_load_time()
	{
		// Without settings pointing at the server the bundled values are expected, and the menu
		// load must fall between 1.9 and 2.1 s.
		MTSReadXML r = Scenes.first();
		run(1.9f);
		Assert.Equal("Zombie+Studio", r.PublisherName);
		Assert.False(r.NeedMoreGames);
		Assert.Equal("PROMO2015", r.PromoCode);
		Assert.Equal("", r.MoreGamesURL);
		Assert.Empty(Engine.levels);
		run(0.2f);
		Assert.Equal(new[] { "MainMenu" }, Engine.levels);
	}

	[Fact]
	public void a_served_config_fills_the_values_popups_and_delay()
	{
		files["config"] = served("Served");
		files["icon"] = "png";
		settings(url + "config", next: "Intro");
		// On a device whose numbers are written "2,5".
		CultureInfo was = CultureInfo.CurrentCulture, culture = (CultureInfo)CultureInfo.InvariantCulture.Clone();
		culture.NumberFormat.NumberDecimalSeparator = ",";
		culture.NumberFormat.NumberGroupSeparator = ".";
		// With '.' as the group separator, parsing "2.5" by the current culture would give 25, so
		// the 2.5f assertion requires the delay to be read independently of culture.
		CultureInfo.CurrentCulture = culture;
		MTSReadXML r = Scenes.first();
		run(0.1f);
		// Restored right after the load, so the assertions and later tests run in the previous
		// culture.
		CultureInfo.CurrentCulture = was;
		Assert.Equal("Served", r.PublisherName);
		// With the portrait flag left false the second link is expected; the fallback test passes
		// true and expects mg1.
		Assert.Equal("mg2", r.MoreGamesURL);
		Assert.True(r.NeedMoreGames);
		Assert.Equal("P1", r.PromoCode);
		Assert.Equal(2.5f, AdIDs.AdDelayTime);
		// All three popups get the served left icon, while the right icon's 404 leaves its texture
		// null.
		foreach (AdDetails d in new[] { r.MenuPopup, r.LevelCompletePopup, r.LevelFailPopup })
		{
			Assert.Equal("left", d.LeftIconURL);
			Assert.NotNull(d.LeftIconTexture);
			Assert.Null(d.RightIconTexture);
		}
		// By 2.1 s in total, the scene named in settings loads.
		run(2f);
		Assert.Equal(new[] { "Intro" }, Engine.levels);
	}

	[Fact]
	public void a_failing_url_falls_back_to_the_backup_and_no_network_to_the_bundled_file()
	{
		files["backup"] = served("Backup");
		// gone has no entry in files, so the main URL gets a 404 and the backup answers.
		settings(url + "gone", url + "backup", true);
		MTSReadXML r = Scenes.first();
		run(0.1f);
		Assert.Equal("Backup", r.PublisherName);
		Assert.Equal("mg1", r.MoreGamesURL);

		// A page that is not XML, such as a captive portal's, counts as a failure.
		Engine.Reset();
		files["portal"] = "<html><body>Sign in";
		settings(url + "portal", url + "backup");
		r = Scenes.first();
		run(0.1f);
		Assert.Equal("Backup", r.PublisherName);

		Engine.Reset();
		requests.Clear();
		settings(url + "backup");
		// With the network marked unreachable the bundled config is used and no request is made at
		// all, which is why requests was cleared just before.
		Engine.reachable = false;
		r = Scenes.first();
		run(0.1f);
		Assert.Equal("Zombie+Studio", r.PublisherName);
		Assert.Empty(requests);
	}

	[Fact]
	public void a_need_that_is_not_true_or_false_stops_the_start()
	{
		// Only need changes, to a value that is neither true nor false; no scene loads even after
		// 3 s.
		files["config"] = bundled.Replace("need=\"false\"", "need=\"yes\"");
		settings(url + "config");
		Scenes.first();
		run(3f);
		Assert.Empty(Engine.levels);
	}

	[Fact]
	public void the_menu_ad_shows_the_stored_image_and_its_link_moves_on()
	{
		GameObject ad = obj("MenuAd", typeof(MenuAdButtonHandler));
		ad.tag = "menuad";
		obj("image", typeof(Renderer)).transform.parent = ad.transform;
		obj("close", typeof(Renderer)).transform.parent = ad.transform;
		Engine.Register("Prefabs/MenuAd", ad);
		// The assertions tie 1_appo_admob_1 in place of the bundled placeholder to the menu ad and
		// no-ads flags being on and to the two data strings; the mpad link and the img2 and img3
		// attributes point at this server.
		files["config"] = bundled.Replace("0_0_0_0", "1_appo_admob_1").Replace("mpad linkto=\"", "mpad linkto=\"market0").Replace("img2=\"", "img2=\"" + url + "img2").Replace("img3=\"", "img3=\"" + url + "img3");
		// img3 gets no entry, so any request for it fails.
		files["img2"] = "png";
		settings(url + "config");

		MTSReadXML r = Scenes.first();
		run(0.1f);
		Assert.True(r.IsMenuAdOn && r.IsNoAdsButton);
		Assert.Equal("appo", r.AppodealData);
		Assert.Equal("admob", r.AdmobXmlData);
		r.showMenuAddisplay();
		Assert.Single(GameObject.FindGameObjectsWithTag("menuad"));
		Renderer[] parts = GameObject.FindGameObjectWithTag("menuad").GetComponentsInChildren<Renderer>();
		// The image quad is 10 high and 17.78 wide to two places, which is 10 × 16 / 9.
		Assert.Equal(17.78f, parts[0].transform.localScale.x, 2);
		Assert.Equal(10f, parts[0].transform.localScale.y);
		Assert.Same(r.MenuAdTexture, parts[0].material.mainTexture);
		// After closing, the next scene loads between 0.46 and 0.52 s later.
		r.CloseMenuAd();
		run(0.46f);
		Assert.Empty(Engine.levels);
		run(0.06f);
		Assert.Equal(new[] { "MainMenu" }, Engine.levels);

		Engine.levels.Clear();
		r = Scenes.first();
		run(0.1f);
		// Following the link opens the mpad link and stores mpad as 1; the menu then loads on the
		// next frame.
		r.LoadMarketURL();
		Assert.Equal("market0", Engine.openedURL);
		Assert.Equal(1, PlayerPrefs.GetInt("mpad"));
		frame();
		Assert.Equal(new[] { "MainMenu" }, Engine.levels);

		// The next start asks for img3, which fails: no ad, and the menu after the load time.
		Engine.levels.Clear();
		Scenes.first();
		run(0.1f);
		Assert.Contains("img3", requests);
		Assert.Empty(GameObject.FindGameObjectsWithTag("menuad"));
		run(2f);
		Assert.Equal(new[] { "MainMenu" }, Engine.levels);
	}

	[Fact]
	public void saved_ad_details_read_back()
	{
		settings("");
		// Loads the settings copy first, so the values set next overwrite loaded ones before they
		// are saved.
		MTSReadXML.GetAdDetails();
		AdIDs.XML_Url = "http://localhost/config";
		AdIDs.Admob_ID = "admob";
		AdIDs.Xml_ID = 3;
		AdIDs.IsPortraitGame = true;
		AdIDs.NextLevelLoadTime = 1.5f;
		AdIDs.GoogleIABKey = "key";
		MTSReadXML.SaveAdDetails();
		// These are cleared before reading back, so the assertions show the values came from the
		// save.
		AdIDs.XML_Url = AdIDs.Admob_ID = AdIDs.GoogleIABKey = "";
		AdIDs.Xml_ID = 1;
		AdIDs.IsPortraitGame = false;
		MTSReadXML.GetAdDetails();
		Assert.Equal("http://localhost/config", AdIDs.XML_Url);
		Assert.Equal("admob", AdIDs.Admob_ID);
		Assert.Equal(3, AdIDs.Xml_ID);
		Assert.True(AdIDs.IsPortraitGame);
		Assert.Equal(1.5f, AdIDs.NextLevelLoadTime);
		Assert.Equal("key", AdIDs.GoogleIABKey);
	}
}
