// The example listener for Button ("click me"): Button dispatches "click" to the components of its
// own object and leaves the listener to its caller; this one logs the event and its data.
using UnityEngine;

namespace PlayerApp
{
	public class ClickListener : MonoBehaviour
	{
		void click(object data) { Debug.Log("click " + data); }
	}
}
