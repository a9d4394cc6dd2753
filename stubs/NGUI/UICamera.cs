// Stand-in for NGUI: UICamera, the UI event source; Notify sends an event message to an object's components.
using UnityEngine;

public class UICamera : MonoBehaviour
{
	public enum ControlScheme { Mouse, Touch, Controller }

	public delegate void OnScreenResize();
	public delegate void OnCustomInput();
	public delegate void MoveDelegate(Vector2 delta);
	public delegate bool GetKeyStateFunc(KeyCode key);
	public delegate float GetAxisFunc(string name);
	public delegate void VoidDelegate(GameObject go);
	public delegate void BoolDelegate(GameObject go, bool state);
	public delegate void FloatDelegate(GameObject go, float delta);
	public delegate void VectorDelegate(GameObject go, Vector2 delta);
	public delegate void ObjectDelegate(GameObject go, GameObject obj);
	public delegate void KeyCodeDelegate(GameObject go, KeyCode key);

	// Called for every click, whatever object it reaches.
	public static VoidDelegate onClick;
	public static Vector2 lastTouchPosition = Vector2.zero;
	public static Vector3 lastWorldPosition = Vector3.zero;

	// Sends funcName to the components of an active object through the engine's SendMessage; a
	// click first reaches the generic onClick.
	public static void Notify(GameObject go, string funcName, object obj)
	{
		if (go == null || !go.activeInHierarchy) return;
		if (funcName == "OnClick" && onClick != null) onClick(go);
		go.SendMessage(funcName, obj, SendMessageOptions.DontRequireReceiver);
	}
}
