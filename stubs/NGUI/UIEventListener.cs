// Stand-in for NGUI: UIEventListener, per-object delegates called by the messages UICamera sends.
using UnityEngine;

public class UIEventListener : MonoBehaviour
{
	public delegate void VoidDelegate(GameObject go);
	public delegate void BoolDelegate(GameObject go, bool state);
	public delegate void FloatDelegate(GameObject go, float delta);
	public delegate void VectorDelegate(GameObject go, Vector2 delta);
	public delegate void ObjectDelegate(GameObject go, GameObject obj);
	public delegate void KeyCodeDelegate(GameObject go, KeyCode key);

	public VoidDelegate onClick;
	public BoolDelegate onPress;
	public VectorDelegate onDrag;
	public VoidDelegate onDragOut;

	/// <summary>
	/// No collider check here; NGUI's UIEventListener skips each delegate while the object's
	/// collider is disabled.
	/// </summary>
	void OnClick() { if (onClick != null) onClick(gameObject); }
	void OnPress(bool isPressed) { if (onPress != null) onPress(gameObject, isPressed); }
	void OnDrag(Vector2 delta) { if (onDrag != null) onDrag(gameObject, delta); }
	void OnDragOut(GameObject draggedObject) { if (onDragOut != null) onDragOut(gameObject); }

	public static UIEventListener Get(GameObject go)
	{
		UIEventListener listener = go.GetComponent<UIEventListener>();
		if (listener == null) listener = go.AddComponent<UIEventListener>();
		return listener;
	}
}
