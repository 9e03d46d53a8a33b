// Stand-in for the NGUI plug-in: UIButton, UIImageButton, UIToggle and UIButtonMessage (how a click reaches the game).
using UnityEngine;

public class UIButton : MonoBehaviour
{
}

public class UIToggle : MonoBehaviour
{
}

public class UIImageButton : MonoBehaviour
{
	public string normalSprite;
	public string hoverSprite;
	public string pressedSprite;
	public string disabledSprite;

	[SerializeField] bool mEnabled = true;

	// A disabled button takes no clicks and shows its disabled sprite.
	public bool isEnabled
	{
		get { return mEnabled; }
		set
		{
			if (mEnabled == value) return;
			mEnabled = value;
			UISprite[] sprites = GetComponentsInChildren<UISprite>();
			if (sprites.Length > 0) sprites[0].spriteName = value ? normalSprite : disabledSprite;
		}
	}
}

public class UIButtonMessage : MonoBehaviour
{
	public GameObject target;
	public string functionName;

	// A click on the button: sends functionName to the target (this object when none), with this object as argument.
	public void OnClick()
	{
		if (!enabled || !gameObject.activeInHierarchy || string.IsNullOrEmpty(functionName)) return;
		UIImageButton button = GetComponent<UIImageButton>();
		if (button != null && !button.isEnabled) return;
		GameObject go = target != null ? target : gameObject;
		go.SendMessage(functionName, gameObject, SendMessageOptions.DontRequireReceiver);
	}
}
