using UnityEngine;

/// <summary>
/// Base for objects that raise named events: an event is sent as a message to the components of
/// the same object.
/// </summary>
public class EventDispatcher : MonoBehaviour {

	public void dispatch(string type, object data) {
		gameObject.SendMessage(type, data, SendMessageOptions.DontRequireReceiver);
	}
}
