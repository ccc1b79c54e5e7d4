// Stand-in for the ad SDK around MTSReadXML: its base class, the static ad settings, the popup
// details, its log and the menu-ad button. Not the SDK; no ad network is called.
using UnityEngine;

public class MTSMoreGames : MonoBehaviour
{
	[HideInInspector]
	public string MoreGamesURL;
	[HideInInspector]
	public string ExitPageURL;
}

// The settings that MTSReadXML.GetAdDetails reads from EditorDetails.xml and SaveAdDetails writes.
public static class AdIDs
{
	public static string Admob_ID = "";
	public static string AppodealKey = "";
	public static string XML_Url = "";
	public static string Backup_XML_Url = "";
	public static string Resources_XML_FileName = "";
	public static int Xml_ID = 1;
	public static bool IsPortraitGame;
	public static string NextLevel = "";
	public static float NextLevelLoadTime;
	public static float AdDelayTime;
	public static string ClientID = "";
	public static string LeaderBoardID = "";
	public static string GameUrl = "";
	public static string GameName = "";
	public static string GameCaption = "";
	public static string IconURL = "";
	public static string Description = "";
	public static string GamePackageName = "";
	public static string GoogleIABKey = "";
}

// A popup's links and icon textures.
public class AdDetails
{
	public string LeftIconURL, RightIconURL, LeftIcon1URL, RightIcon1URL, ThirdIconURL, ThirdIcon1URL;
	public string LeftIconTextureURL, RightIconTextureURL, LeftIcon1TextureURL, RightIcon1TextureURL, thirdIconTextureURL, thirdIcon1TextureURL;
	public Texture2D LeftIconTexture, RightIconTexture, ThirdIconTexture, LeftIcon1Texture, RightIcon1Texture, ThirdIcon1Texture;
}

public static class BribeviaDebug
{
	public static void Log(object message) { Debug.Log(message); }
	public static void LogError(object message) { Debug.LogError(message); }
}

// The button on the menu-ad prefab.
public class MenuAdButtonHandler : MonoBehaviour { }
