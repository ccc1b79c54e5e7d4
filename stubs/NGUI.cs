// Stand-in for NGUI, the UI package the menu and the levels use: widgets that hold the values
// the scripts set and read. Not NGUI; nothing is drawn.
using UnityEngine;

public class UISprite : MonoBehaviour { }

public class UILabel : MonoBehaviour
{
	public string text = "";
}

public class UISlider : MonoBehaviour
{
	public float value;
}

public class UIDragScrollView : MonoBehaviour { }
