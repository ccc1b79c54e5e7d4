/*
 * Loads the game's ad and cross-promotion settings at startup, then moves on to the next scene.
 * Start first reads the editor settings from the EditorDetails resource into the static AdIDs
 * fields. LoadXMLData then fetches the main config from XML_Url, falling back to Backup_XML_Url
 * and then to a bundled resource, and keeps it in the static xmlDoc. readDataToVariables copies
 * the values for the game entry chosen by AdIDs.Xml_ID into public fields, ReadPopupData starts
 * icon downloads for three popups, and showMenuAd may download and display a full-screen menu ad.
 * The scene change comes from LoadNextLevel, started when no menu ad is shown, when its image
 * fails to load, or by CloseMenuAd and LoadMarketURL once it is shown.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Xml;
using System.IO;
using System.Collections.Generic;

/// <summary>
/// <para>File : MTSReadXML.cs, Desc : gets game and third party ads urls and details</para> 
/// </summary>
public class MTSReadXML : MTSMoreGames
{
	/// <summary>
	/// Set by LoadMarketURL to the link it opens.
	/// </summary>
	private string marketURL;
	[HideInInspector]
	public string AdmobXmlData = string.Empty;
	[HideInInspector]
	public string AppodealData = string.Empty;
	/// <summary>
	/// can show ad
	/// </summary>
	[HideInInspector]
	public bool CanShowAd = true;
	
	/// <summary>
	/// Default until a config is read; readDataToVariables always overwrites it, because the
	/// publisher node is required there.
	/// </summary>
	[HideInInspector]
	public string PublisherName="Example+Studio";
	
	/// <summary>
	/// Kept as is when the config has no Promo node.
	/// </summary>
	[HideInInspector]
	public string PromoCode="PROMO2015";
	
	/// <summary>
	/// Static, so every instance shares it. Each load replaces it with a new document rather than
	/// changing the old one.
	/// </summary>
	internal static System.Xml.XmlDocument xmlDoc;
	
	/// <summary>
	/// Raw "st" attribute of the selected game node, holding four or more underscore-separated
	/// parts that readDataToVariables splits.
	/// </summary>
	[HideInInspector]
	public string CurrentIDInfo;
	[HideInInspector]
	public string CurrentIDPopupInfo;
	[HideInInspector]
	public string CurrentIDLeftPopupInfo;
	[HideInInspector]
	public string CurrentIDRightPopupInfo;
	[HideInInspector]
	public string MenuAdImageURL;
	[HideInInspector]
	public bool IsMenuAdOn;
	[HideInInspector]
	public bool IsChartboostOn;
	[HideInInspector]
	public bool IsNoAdsButton;
	[HideInInspector]
	public Texture2D MenuAdTexture;
	[HideInInspector]
	public Texture2D MoreGamesPopupTexture;
	[HideInInspector]
	public string MoreGamesPackageName;
	[HideInInspector]
	public bool NeedMoreGames;
	
	/// <summary>
	/// Filled by showMenuAd from the mpad node. Each ADDn pairs a link with an image: ADD1 is
	/// linkto with img2, through ADD4, which is linkto3 with img5. LoadMarketURL and the landscape
	/// image choice use the same pairing for mpad values 0 to 3.
	/// </summary>
	public static string ADD1URL;
	public static string ADD1textureURL;
	public static string ADD2URL;
	public static string ADD2textureURL;
	public static string ADD3URL;
	public static string ADD3textureURL;
	public static string ADD4URL;
	public static string ADD4textureURL;
	
	void Start()
	{
		// Must run before LoadXMLData, which reads XML_Url, Backup_XML_Url and the local file name
		// from AdIDs. If the EditorDetails resource is missing or malformed, this throws and the
		// coroutine below never starts.
		GetAdDetails();
		StartCoroutine(LoadXMLData());
	}
	
	/// <summary>
	/// Load XML Data
	/// </summary> 
	public IEnumerator LoadXMLData()
	{
		// Yields once, so the loading work runs on a later frame, after Start has returned.
		yield return new WaitForSeconds(0f) ;
		Debug.Log("yes connected");
		
		// Reachability only; a network that answers with something else is handled by the parse
		// check below.
		if(IsInternetAvailable())
		{
			WWW www = new WWW(AdIDs.XML_Url);
			
			yield return www;
			
			// A page that is not XML, such as a captive portal's, counts as a failed download.
			if(www.error!=null || !readXml(www.text))
			{
				www = new WWW(AdIDs.Backup_XML_Url);
				
				yield return www;
				
				if(www.error!=null || !readXml(www.text))
				{
					LoadLocalXML();
				}
			}
		}
		else
		{
			LoadLocalXML();
		}
		// A bundled file that is missing or broken leaves xmlDoc empty, and the next scene loads
		// with the defaults.
		if(xmlDoc.DocumentElement==null)
		{
			// The config failed to load, so no config values are read and the scene changes after
			// the usual delay.
			StartCoroutine(LoadNextLevel(AdIDs.NextLevelLoadTime));
			yield break;
		}
		readDataToVariables();
	}
	
	/// <summary>
	/// Loads downloaded text into xmlDoc; false when the text is not XML.
	/// </summary>
	private bool readXml(string text)
	{
		// A new document for each attempt, so a failed parse does not leave an earlier config
		// behind.
		xmlDoc = new System.Xml.XmlDocument();
		// With no resolver, DTDs and external entities named in the downloaded text are not
		// fetched.
		xmlDoc.XmlResolver = null;
		try{
			xmlDoc.LoadXml(text); //load the file.
			return true;
		}
		catch(XmlException){
			// Only parse errors are turned into false; any other exception propagates to the
			// coroutine.
			return false;
		}
	}
	/// <summary>
	/// Set once the menu ad image has loaded; a later showMenuAd call then stops before downloading
	/// it again.
	/// </summary>
	private bool isMenuAdShown;
	
	/// <summary>
	/// Every node read here without a Count check must exist with its attributes, or the lookup
	/// throws and no scene change is started. For example, with Xml_ID 7 the entry read is
	/// gameconfigs/g7.
	/// </summary>
	private void readDataToVariables()
	{
		
		//READ DATA
		CurrentIDInfo = xmlDoc.SelectNodes("gameconfigs/g"+AdIDs.Xml_ID)[0].Attributes.GetNamedItem("st").Value;
		
		//POPUP XML DATA
		CurrentIDPopupInfo =xmlDoc.SelectNodes("gameconfigs/g"+AdIDs.Xml_ID)[0].Attributes.GetNamedItem("popupst").Value;
		CurrentIDLeftPopupInfo =xmlDoc.SelectNodes("gameconfigs/g"+AdIDs.Xml_ID)[0].Attributes.GetNamedItem("popupstLeft").Value;
		CurrentIDRightPopupInfo =xmlDoc.SelectNodes("gameconfigs/g"+AdIDs.Xml_ID)[0].Attributes.GetNamedItem("popupstRight").Value;
		PublisherName = xmlDoc.SelectNodes("gameconfigs/publisher")[0].Attributes.GetNamedItem("name").Value;
		MoreGamesPackageName = xmlDoc.SelectNodes("gameconfigs/MoreGames")[0].Attributes.GetNamedItem("url").Value;
		// bool.Parse accepts only "true" or "false" in any letter case; any other text throws.
		NeedMoreGames= bool.Parse(xmlDoc.SelectNodes("gameconfigs/MoreGames")[0].Attributes.GetNamedItem("need").Value);
		
		if(xmlDoc.SelectNodes("gameconfigs/Promo").Count>0)
		{
			PromoCode = xmlDoc.SelectNodes("gameconfigs/Promo")[0].Attributes.GetNamedItem("code").Value;
		}
		Debug.Log("current id info : "+CurrentIDInfo+" :: "+PromoCode);
		// For example, "1_abc_def_0" turns the menu ad on, sets AppodealData to "abc" and
		// AdmobXmlData to "def", and leaves the no-ads button off. Fewer than four parts throws
		// when the missing index is read.
		string[] IDarray=CurrentIDInfo.Split(new char[]{'_'});
		// Both flags are only ever set to true here, never reset to false.
		if(IDarray[0]=="1")
		{
			BribeviaDebug.Log("Menu Ad true");
			IsMenuAdOn=true;
		}
		
		AppodealData=IDarray[1];
		AdmobXmlData=IDarray[2];
		
		if(IDarray[3]=="1")
		{
			IsNoAdsButton=true;
		}
		// Portrait games use the mg1 node, and all others use mg2.
		if(AdIDs.IsPortraitGame){
			MoreGamesURL =xmlDoc.SelectNodes("gameconfigs/mg1")[0].Attributes.GetNamedItem("linkto").Value;
			ExitPageURL =xmlDoc.SelectNodes("gameconfigs/mg1")[0].Attributes.GetNamedItem("exitlinkto").Value;
		}else
		{
			MoreGamesURL =xmlDoc.SelectNodes("gameconfigs/mg2")[0].Attributes.GetNamedItem("linkto").Value;
			ExitPageURL =xmlDoc.SelectNodes("gameconfigs/mg2")[0].Attributes.GetNamedItem("exitlinkto").Value;
		}
		
		// AdDelay is optional. Its "seconds" value is written with a dot, whatever the device's
		// number format.
		if(xmlDoc.SelectNodes("gameconfigs/AdDelay").Count>0)
		{
			string time =xmlDoc.SelectNodes("gameconfigs/AdDelay")[0].Attributes.GetNamedItem("seconds").Value;
			AdIDs.AdDelayTime = float.Parse(time, System.Globalization.CultureInfo.InvariantCulture);
		}
		
		ReadPopupData();
		
		// The menu ad needs both the config flag and a reachable network; otherwise the next scene
		// loads after NextLevelLoadTime.
		if(IsMenuAdOn && IsInternetAvailable()){
			StartCoroutine(showMenuAd());
		}
		else{
			StartCoroutine(LoadNextLevel(AdIDs.NextLevelLoadTime));
		}
	}
	
	/// <summary>
	/// Filled by ReadPopupData. Their textures arrive later as the downloads finish, so they stay
	/// unset until then, or for good if a download fails.
	/// </summary>
	public AdDetails MenuPopup;
	public AdDetails LevelFailPopup;
	public AdDetails LevelCompletePopup;
	
	public void ReadPopupData(){
		
		// New objects each call, so textures from an earlier call are dropped.
		this.MenuPopup = new AdDetails();
		this.LevelCompletePopup = new AdDetails();
		this.LevelFailPopup = new AdDetails();
		
		MenuPopup.LeftIconURL =xmlDoc.SelectNodes("gameconfigs/menupopup")[0].Attributes.GetNamedItem("leftlinkto").Value;
		MenuPopup.RightIconURL =xmlDoc.SelectNodes("gameconfigs/menupopup")[0].Attributes.GetNamedItem("rightlinkto").Value;
		MenuPopup.LeftIcon1URL =xmlDoc.SelectNodes("gameconfigs/menupopup")[0].Attributes.GetNamedItem("left1linkto").Value;
		MenuPopup.RightIcon1URL =xmlDoc.SelectNodes("gameconfigs/menupopup")[0].Attributes.GetNamedItem("right1linkto").Value;
		
		MenuPopup.ThirdIconURL =xmlDoc.SelectNodes("gameconfigs/menupopup")[0].Attributes.GetNamedItem("thirdlinkto").Value;
		MenuPopup.ThirdIcon1URL =xmlDoc.SelectNodes("gameconfigs/menupopup")[0].Attributes.GetNamedItem("third1linkto").Value;
		
		
		MenuPopup.LeftIconTextureURL =xmlDoc.SelectNodes("gameconfigs/menupopup")[0].Attributes.GetNamedItem("lefticonlinkto").Value;
		MenuPopup.RightIconTextureURL =xmlDoc.SelectNodes("gameconfigs/menupopup")[0].Attributes.GetNamedItem("righticonlinkto").Value;
		MenuPopup.LeftIcon1TextureURL =xmlDoc.SelectNodes("gameconfigs/menupopup")[0].Attributes.GetNamedItem("lefticon1linkto").Value;
		MenuPopup.RightIcon1TextureURL =xmlDoc.SelectNodes("gameconfigs/menupopup")[0].Attributes.GetNamedItem("righticon1linkto").Value;
		
		MenuPopup.thirdIconTextureURL =xmlDoc.SelectNodes("gameconfigs/menupopup")[0].Attributes.GetNamedItem("thirdiconlinkto").Value;
		MenuPopup.thirdIcon1TextureURL =xmlDoc.SelectNodes("gameconfigs/menupopup")[0].Attributes.GetNamedItem("thirdicon1linkto").Value;
		
		// Starts at once and runs alongside the other two texture coroutines; the menu popup URLs
		// above are already set.
		StartCoroutine(saveMenuTextures());
		
		
		// Read from the menupopup node, so it gets the same links and images as MenuPopup and
		// downloads them a second time.
		LevelCompletePopup.LeftIconURL =xmlDoc.SelectNodes("gameconfigs/menupopup")[0].Attributes.GetNamedItem("leftlinkto").Value;
		LevelCompletePopup.RightIconURL =xmlDoc.SelectNodes("gameconfigs/menupopup")[0].Attributes.GetNamedItem("rightlinkto").Value;
		LevelCompletePopup.LeftIcon1URL =xmlDoc.SelectNodes("gameconfigs/menupopup")[0].Attributes.GetNamedItem("left1linkto").Value;
		LevelCompletePopup.RightIcon1URL =xmlDoc.SelectNodes("gameconfigs/menupopup")[0].Attributes.GetNamedItem("right1linkto").Value;
		
		LevelCompletePopup.ThirdIconURL =xmlDoc.SelectNodes("gameconfigs/menupopup")[0].Attributes.GetNamedItem("thirdlinkto").Value;
		LevelCompletePopup.ThirdIcon1URL =xmlDoc.SelectNodes("gameconfigs/menupopup")[0].Attributes.GetNamedItem("third1linkto").Value;
		
		
		LevelCompletePopup.LeftIconTextureURL =xmlDoc.SelectNodes("gameconfigs/menupopup")[0].Attributes.GetNamedItem("lefticonlinkto").Value;
		LevelCompletePopup.RightIconTextureURL =xmlDoc.SelectNodes("gameconfigs/menupopup")[0].Attributes.GetNamedItem("righticonlinkto").Value;
		LevelCompletePopup.LeftIcon1TextureURL =xmlDoc.SelectNodes("gameconfigs/menupopup")[0].Attributes.GetNamedItem("lefticon1linkto").Value;
		LevelCompletePopup.RightIcon1TextureURL =xmlDoc.SelectNodes("gameconfigs/menupopup")[0].Attributes.GetNamedItem("righticon1linkto").Value;
		
		LevelCompletePopup.thirdIconTextureURL =xmlDoc.SelectNodes("gameconfigs/menupopup")[0].Attributes.GetNamedItem("thirdiconlinkto").Value;
		LevelCompletePopup.thirdIcon1TextureURL =xmlDoc.SelectNodes("gameconfigs/menupopup")[0].Attributes.GetNamedItem("thirdicon1linkto").Value;
		StartCoroutine(saveLevelCompleteTextures());
		
		
		
		
		// The level-fail popup has only a left and a right icon.
		LevelFailPopup.LeftIconURL =xmlDoc.SelectNodes("gameconfigs/levelfailpopup")[0].Attributes.GetNamedItem("leftlinkto").Value;
		LevelFailPopup.RightIconURL =xmlDoc.SelectNodes("gameconfigs/levelfailpopup")[0].Attributes.GetNamedItem("rightlinkto").Value;
		
		LevelFailPopup.LeftIconTextureURL =xmlDoc.SelectNodes("gameconfigs/levelfailpopup")[0].Attributes.GetNamedItem("lefticonlinkto").Value;
		LevelFailPopup.RightIconTextureURL =xmlDoc.SelectNodes("gameconfigs/levelfailpopup")[0].Attributes.GetNamedItem("righticonlinkto").Value;
		
		StartCoroutine(saveLevelFailTextures());
		
		
	}
	
	/// <summary>
	/// Downloads one image at a time in the order left, right, third, left1, right1, third1. A
	/// failed download leaves only that texture unassigned, and the next one is still tried.
	/// </summary>
	public IEnumerator saveMenuTextures(){
		WWW	www = new WWW(MenuPopup.LeftIconTextureURL);
		yield return www;
		if (www.error == null){
			MenuPopup.LeftIconTexture = www.texture;
		}
		
		www = new WWW(MenuPopup.RightIconTextureURL);
		yield return www;
		if (www.error == null){
			MenuPopup.RightIconTexture = www.texture;
		}
		
		www = new WWW(MenuPopup.thirdIconTextureURL);
		yield return www;
		if (www.error == null){
			MenuPopup.ThirdIconTexture = www.texture;
		}
		
		www = new WWW(MenuPopup.LeftIcon1TextureURL);
		yield return www;
		if (www.error == null){
			MenuPopup.LeftIcon1Texture = www.texture;
		}
		www = new WWW(MenuPopup.RightIcon1TextureURL);
		yield return www;
		if (www.error == null){
			MenuPopup.RightIcon1Texture = www.texture;
		}
		
		www = new WWW(MenuPopup.thirdIcon1TextureURL);
		yield return www;
		if (www.error == null){
			MenuPopup.ThirdIcon1Texture = www.texture;
		}
		
		
		
	}
	public IEnumerator saveLevelCompleteTextures(){
		WWW	www = new WWW(LevelCompletePopup.LeftIconTextureURL);
		yield return www;
		if (www.error == null){
			LevelCompletePopup.LeftIconTexture = www.texture;
		}
		
		www = new WWW(LevelCompletePopup.RightIconTextureURL);
		yield return www;
		if (www.error == null){
			LevelCompletePopup.RightIconTexture = www.texture;
		}
		
		www = new WWW(LevelCompletePopup.thirdIconTextureURL);
		yield return www;
		if (www.error == null){
			LevelCompletePopup.ThirdIconTexture = www.texture;
		}
		
		www = new WWW(LevelCompletePopup.LeftIcon1TextureURL);
		yield return www;
		if (www.error == null){
			LevelCompletePopup.LeftIcon1Texture = www.texture;
		}
		www = new WWW(LevelCompletePopup.RightIcon1TextureURL);
		yield return www;
		if (www.error == null){
			LevelCompletePopup.RightIcon1Texture = www.texture;
		}
		
		www = new WWW(LevelCompletePopup.thirdIcon1TextureURL);
		yield return www;
		if (www.error == null){
			LevelCompletePopup.ThirdIcon1Texture = www.texture;
		}
		
		
		
	}
	/// <summary>
	/// Same pattern as saveMenuTextures, but for the two level-fail icons.
	/// </summary>
	public IEnumerator saveLevelFailTextures(){
		WWW	www = new WWW(LevelFailPopup.LeftIconTextureURL);
		yield return www;
		if (www.error == null){
			LevelFailPopup.LeftIconTexture = www.texture;
		}
		
		www = new WWW(LevelFailPopup.RightIconTextureURL);
		yield return www;
		if (www.error == null){
			LevelFailPopup.RightIconTexture = www.texture;
		}
		
		
		
		
	}
	
	public IEnumerator LoadNextLevel(float waitTime)
	{
		yield return new WaitForSeconds(waitTime);
		
		// The scene named by NextLevel in the ad settings, which must be in the build settings.
		Application.LoadLevel(AdIDs.NextLevel);
		
		
	}
	public static int i;
	private IEnumerator showMenuAd()
	{
		
		ADD1URL =xmlDoc.SelectNodes("gameconfigs/mpad")[0].Attributes.GetNamedItem("linkto").Value;
		ADD1textureURL =xmlDoc.SelectNodes("gameconfigs/mpad")[0].Attributes.GetNamedItem("img2").Value;
		
		ADD2URL =xmlDoc.SelectNodes("gameconfigs/mpad")[0].Attributes.GetNamedItem("linkto1").Value;
		ADD2textureURL =xmlDoc.SelectNodes("gameconfigs/mpad")[0].Attributes.GetNamedItem("img3").Value;
		
		ADD3URL =xmlDoc.SelectNodes("gameconfigs/mpad")[0].Attributes.GetNamedItem("linkto2").Value;
		ADD3textureURL =xmlDoc.SelectNodes("gameconfigs/mpad")[0].Attributes.GetNamedItem("img4").Value;
		
		ADD4URL =xmlDoc.SelectNodes("gameconfigs/mpad")[0].Attributes.GetNamedItem("linkto3").Value;
		ADD4textureURL =xmlDoc.SelectNodes("gameconfigs/mpad")[0].Attributes.GetNamedItem("img5").Value;
		
		// On a repeat call the ADD fields are refreshed, but nothing is downloaded and no scene
		// load is started here.
		if(isMenuAdShown){
			yield break;
		}
		
		if(AdIDs.IsPortraitGame){
			MenuAdImageURL =xmlDoc.SelectNodes("gameconfigs/mpad")[0].Attributes.GetNamedItem("img1").Value;
		}
		else{
			
			// GetInt returns 0 when the key was never saved, so the first landscape run shows
			// img2. LoadMarketURL moves this counter forward on each click.
			if(PlayerPrefs.GetInt("mpad")==0)
			{
				MenuAdImageURL =xmlDoc.SelectNodes("gameconfigs/mpad")[0].Attributes.GetNamedItem("img2").Value;
			}
			else if(PlayerPrefs.GetInt("mpad")==1)
			{
				MenuAdImageURL =xmlDoc.SelectNodes("gameconfigs/mpad")[0].Attributes.GetNamedItem("img3").Value;
			}
			else if(PlayerPrefs.GetInt("mpad")==2)
			{
				MenuAdImageURL =xmlDoc.SelectNodes("gameconfigs/mpad")[0].Attributes.GetNamedItem("img4").Value;
			}
			else if(PlayerPrefs.GetInt("mpad")==3)
			{
				MenuAdImageURL =xmlDoc.SelectNodes("gameconfigs/mpad")[0].Attributes.GetNamedItem("img5").Value;
			}
		}
		
		
		// On failure the next scene loads after NextLevelLoadTime, so a missing image does not
		// hold the player on this screen.
		WWW	www = new WWW(MenuAdImageURL);
		yield return www;
		if (www.error == null){
			MenuAdTexture = www.texture;
			isMenuAdShown = true;
			createObj();
		}
		else{
			StartCoroutine(LoadNextLevel(AdIDs.NextLevelLoadTime));
		}
	}
	/// <summary>
	/// Opens the link paired with the current mpad value and moves the value forward, wrapping 3
	/// back to 0. For example, mpad 2 opens linkto2 and stores 3, so the next landscape launch
	/// shows img5 and the next click opens linkto3. A value outside 0 to 3 leaves marketURL at its
	/// previous value.
	/// </summary>
	public void LoadMarketURL()
	{
		if(PlayerPrefs.GetInt("mpad")==0)
		{
			marketURL =xmlDoc.SelectNodes("gameconfigs/mpad")[0].Attributes.GetNamedItem("linkto").Value;
			PlayerPrefs.SetInt("mpad",1);
		}
		else if(PlayerPrefs.GetInt("mpad")==1)
		{
			marketURL =xmlDoc.SelectNodes("gameconfigs/mpad")[0].Attributes.GetNamedItem("linkto1").Value;
			PlayerPrefs.SetInt("mpad",2);
		}
		else if(PlayerPrefs.GetInt("mpad")==2)
		{
			marketURL =xmlDoc.SelectNodes("gameconfigs/mpad")[0].Attributes.GetNamedItem("linkto2").Value;
			PlayerPrefs.SetInt("mpad",3);
		}
		else if(PlayerPrefs.GetInt("mpad")==3)
		{
			marketURL =xmlDoc.SelectNodes("gameconfigs/mpad")[0].Attributes.GetNamedItem("linkto3").Value;
			PlayerPrefs.SetInt("mpad",0);
		}
		
		// Started as a coroutine, so the scene load happens after this method returns and OpenURL
		// below still runs.
		StartCoroutine(LoadNextLevel(0));
		Application.OpenURL(marketURL);
	}
	public void CloseMenuAd()
	{
		// Short pause before the next scene once the player closes the ad.
		StartCoroutine(LoadNextLevel(0.5f));
	}
	
	void createObj()
	{
		
		// An existing handler means the overlay is already in the scene, so a second one is not
		// created.
		if(FindObjectOfType<MenuAdButtonHandler>()){
			return ;
		}
		
		GameObject menuAd=Instantiate(Resources.Load("Prefabs/MenuAd")) as GameObject;
		
		// The code needs at least two renderers in the prefab. Index 0 is the first one found,
		// starting from the root.
		Renderer[] menuAdComponents=menuAd.GetComponentsInChildren<Renderer>() as Renderer[];
		
		// World size of the view, from the main camera's orthographic size. For example, size 5
		// with aspect 16/9 gives a height of 10 and a width of about 17.78.
		float screenHeight=Camera.main.orthographicSize * 2.0f;
		float screenWidth=Camera.main.aspect * screenHeight;
		
		menuAdComponents[0].transform.localScale=new Vector3(screenWidth,screenHeight,1);
		menuAdComponents[0].material.mainTexture=MenuAdTexture;
		
		// Places the second renderer at half the view width minus its own x scale. With width
		// 17.78 and scale 1, x becomes about 7.89, near the right edge when the camera sits at x
		// 0.
		menuAdComponents[1].transform.position=new Vector3(screenWidth/2-menuAdComponents[1].transform.localScale.x,menuAdComponents[1].transform.position.y,menuAdComponents[1].transform.position.z);
		
	}
	
	/// <summary>
	/// Loads the local XML.
	/// </summary>
	private void LoadLocalXML()
	{
		// The bundled file must exist and parse. If it does not, the exception is caught and xmlDoc
		// stays an empty document, which LoadXMLData passes over.
		try{
			xmlDoc = new System.Xml.XmlDocument();
			// Resources.Load takes a name without its extension, so "ads.xml" becomes "ads". The
			// stripped name stays in AdIDs for later calls.
			if(AdIDs.Resources_XML_FileName.EndsWith(".xml"))
			{
				AdIDs.Resources_XML_FileName = AdIDs.Resources_XML_FileName.Substring(0,AdIDs.Resources_XML_FileName.Length-4);
			}
			
			// Resources.Load returns null for a missing asset. Reading .text then throws a
			// NullReferenceException, which the general catch below handles.
			TextAsset txtasset=(TextAsset)Resources.Load(AdIDs.Resources_XML_FileName);
			
			xmlDoc.LoadXml(txtasset.text); //load the file.
		}
		catch(XmlException e)
		{
			BribeviaDebug.LogError("Bribevia XML reading error please check resources xml file name with the name you have given "+e.Message);
		}
		catch(Exception )
		{
			Debug.Log("Exception ");
		}
	}
	
	
	
	/// <summary>
	/// Save Ad details to xml file
	/// </summary>
	public static void SaveAdDetails()
	{
		
		// In the editor, dataPath is the project's Assets folder, so this is the same file
		// GetAdDetails loads as the EditorDetails resource. The file must already exist, or Load
		// throws.
		string path = Application.dataPath+"/Resources/EditorDetails.xml";
		
		XmlDocument xmlDoc=new XmlDocument();
		
		xmlDoc.Load(path);
		
		#region SAVE DATA
		// Updates every matching node and creates none, so a tag missing from the file is not
		// saved.
		XmlNodeList xNodeList=xmlDoc.SelectNodes("//adsetup/AdmobID");
		
		foreach( XmlNode xNode in xNodeList )
		{
			xNode.InnerText=AdIDs.Admob_ID;
		}
		XmlNodeList xNodeList1=xmlDoc.SelectNodes("//adsetup/AppodealKey");
		
		foreach( XmlNode xNode in xNodeList1 )
		{
			xNode.InnerText=AdIDs.AppodealKey;
		}
		xNodeList=xmlDoc.SelectNodes("//adsetup/XmlUrl");
		
		foreach( XmlNode xNode in xNodeList )
		{
			xNode.InnerText=AdIDs.XML_Url;
		}
		xNodeList=xmlDoc.SelectNodes("//adsetup/BackUpXmlUrl");
		
		foreach( XmlNode xNode in xNodeList )
		{
			xNode.InnerText=AdIDs.Backup_XML_Url;
		}
		xNodeList=xmlDoc.SelectNodes("//adsetup/LocalXmlFileName");
		
		foreach( XmlNode xNode in xNodeList )
		{
			xNode.InnerText=AdIDs.Resources_XML_FileName;
		}
		xNodeList=xmlDoc.SelectNodes("//adsetup/XmlID");
		
		foreach( XmlNode xNode in xNodeList )
		{
			xNode.InnerText=AdIDs.Xml_ID.ToString();
		}
		xNodeList=xmlDoc.SelectNodes("//adsetup/IsPortraitGame");
		
		foreach( XmlNode xNode in xNodeList )
		{
			xNode.InnerText=AdIDs.IsPortraitGame.ToString();
		}
		xNodeList=xmlDoc.SelectNodes("//adsetup/NextLevel");
		
		foreach( XmlNode xNode in xNodeList )
		{
			xNode.InnerText=AdIDs.NextLevel;
		}
		xNodeList=xmlDoc.SelectNodes("//adsetup/LevelLoadTime");
		
		foreach( XmlNode xNode in xNodeList )
		{
			xNode.InnerText=AdIDs.NextLevelLoadTime.ToString();
		}
		// Written here but not read back by GetAdDetails. At runtime AdDelayTime comes from the
		// optional AdDelay node in readDataToVariables.
		xNodeList=xmlDoc.SelectNodes("//adsetup/AdDelayTime");
		
		foreach( XmlNode xNode in xNodeList )
		{
			xNode.InnerText=AdIDs.AdDelayTime.ToString();
		}
		
		xNodeList=xmlDoc.SelectNodes("//adsetup/ClientID");
		
		foreach( XmlNode xNode in xNodeList )
		{
			xNode.InnerText=AdIDs.ClientID;
		}
		
		xNodeList=xmlDoc.SelectNodes("//adsetup/LeaderBoardID");
		
		foreach( XmlNode xNode in xNodeList )
		{
			xNode.InnerText=AdIDs.LeaderBoardID;
		}
		xNodeList=xmlDoc.SelectNodes("//adsetup/MarketLink");
		
		foreach( XmlNode xNode in xNodeList )
		{
			xNode.InnerText=AdIDs.GameUrl;
		}
		
		xNodeList=xmlDoc.SelectNodes("//adsetup/GameName");
		
		foreach( XmlNode xNode in xNodeList )
		{
			xNode.InnerText=AdIDs.GameName;
		}
		
		xNodeList=xmlDoc.SelectNodes("//adsetup/GameCaption");
		
		foreach( XmlNode xNode in xNodeList )
		{
			xNode.InnerText=AdIDs.GameCaption;
		}
		
		xNodeList=xmlDoc.SelectNodes("//adsetup/GameIconURL");
		
		foreach( XmlNode xNode in xNodeList )
		{
			xNode.InnerText=AdIDs.IconURL;
		}
		
		xNodeList=xmlDoc.SelectNodes("//adsetup/GameDescription");
		
		foreach( XmlNode xNode in xNodeList )
		{
			xNode.InnerText=AdIDs.Description;
		}
		
		xNodeList=xmlDoc.SelectNodes("//adsetup/GamePackageName");
		
		foreach( XmlNode xNode in xNodeList )
		{
			xNode.InnerText=AdIDs.GamePackageName;
		}
		
		xNodeList=xmlDoc.SelectNodes("//adsetup/GoogleIABKey");
		
		foreach( XmlNode xNode in xNodeList )
		{
			xNode.InnerText=AdIDs.GoogleIABKey;
		}
		#endregion
		// Overwrites the file in place; a change becomes part of the Resources copy that
		// GetAdDetails reads.
		xmlDoc.Save(path);
	}
	/// <summary>
	/// Copies each adsetup child into a static AdIDs field. adsetup must be the root element, and
	/// every tag must exist, or the lookup throws.
	/// </summary>
	public static void GetAdDetails()
	{
		XmlDocument xmlDoc=new XmlDocument();
		string xmlFile=((TextAsset)Resources.Load("EditorDetails")).text;
		xmlDoc.LoadXml(xmlFile);
		
		#region GET DATA
		AdIDs.Admob_ID=xmlDoc.SelectNodes("adsetup/AdmobID")[0].InnerText;
		AdIDs.AppodealKey=xmlDoc.SelectNodes("adsetup/AppodealKey")[0].InnerText;
	
		AdIDs.XML_Url=xmlDoc.SelectNodes("adsetup/XmlUrl")[0].InnerText;
		AdIDs.Backup_XML_Url=xmlDoc.SelectNodes("adsetup/BackUpXmlUrl")[0].InnerText;
		
		AdIDs.Resources_XML_FileName=xmlDoc.SelectNodes("adsetup/LocalXmlFileName")[0].InnerText;
		// The texts must parse as numbers, or int.Parse and float.Parse throw.
		AdIDs.Xml_ID=int.Parse(xmlDoc.SelectNodes("adsetup/XmlID")[0].InnerText);
		
		// bool.Parse accepts the "True" and "False" text that SaveAdDetails writes with ToString.
		AdIDs.IsPortraitGame=bool.Parse(xmlDoc.SelectNodes("adsetup/IsPortraitGame")[0].InnerText);

		AdIDs.NextLevel=xmlDoc.SelectNodes("adsetup/NextLevel")[0].InnerText;
		AdIDs.NextLevelLoadTime=float.Parse(xmlDoc.SelectNodes("adsetup/LevelLoadTime")[0].InnerText);
		AdIDs.ClientID=xmlDoc.SelectNodes("adsetup/ClientID")[0].InnerText;
		AdIDs.LeaderBoardID=xmlDoc.SelectNodes("adsetup/LeaderBoardID")[0].InnerText;
		AdIDs.GameUrl=xmlDoc.SelectNodes("adsetup/MarketLink")[0].InnerText;
		
		AdIDs.GameName=xmlDoc.SelectNodes("adsetup/GameName")[0].InnerText;
		AdIDs.GameCaption=xmlDoc.SelectNodes("adsetup/GameCaption")[0].InnerText;
		AdIDs.IconURL=xmlDoc.SelectNodes("adsetup/GameIconURL")[0].InnerText;
		AdIDs.Description=xmlDoc.SelectNodes("adsetup/GameDescription")[0].InnerText;
		AdIDs.GamePackageName=xmlDoc.SelectNodes("adsetup/GamePackageName")[0].InnerText;
		AdIDs.GoogleIABKey=xmlDoc.SelectNodes("adsetup/GoogleIABKey")[0].InnerText;
		
		#endregion
		
	}
	
	
	/// <summary>
	/// Determines whether this instance is internet available.
	/// </summary>
	/// <returns><c>true</c> if this instance is internet available; otherwise, <c>false</c>.</returns>
	public static bool IsInternetAvailable()
	{
		// Only the NotReachable state counts as offline; a carrier or local network counts as
		// available, even if downloads then fail.
		if(Application.internetReachability == NetworkReachability.NotReachable){
			return false;
		}
		return true;
	}
	public void showMenuAddisplay(){
		// Shows the overlay with whatever MenuAdTexture currently holds; the guard in createObj
		// stops a second copy.
		createObj();
	}
	
	
	
	
	
}
