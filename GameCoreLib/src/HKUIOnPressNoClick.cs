using UnityEngine;
using XLua;

/// <summary>
/// 不带点击功能的joystick
/// </summary>
[LuaCallCSharp]
public class HKUIOnPressNoClick : MonoBehaviour {
	
	public GameObject obj; //需要禁用的joystick
	public int type = 1; //锁定摇杆的类型
	
	// Use this for initialization
	void Start () {
		// Drag and press are both subscribed so that a drag during a press can cancel the release
		// action.
		UIEventListener.Get(gameObject).onDrag += onDrag;
		UIEventListener.Get(gameObject).onPress += onPress;
	}
	
	/// <summary>
	/// Raises the drag event.
	/// </summary>
	/// <param name="obj">Object.</param>
	/// <param name="delta">Delta.</param>
	public void onDrag(GameObject obj, Vector2 delta) {
		press = true;
	}

	/// <summary>
	/// 是否点击
	/// </summary>
	private bool press = false;

	/// <summary>
	/// Raises the press event.
	/// </summary>
	/// <param name="go">Go.</param>
	/// <param name="isPress">If set to <c>true</c> is press.</param>
	private void onPress(GameObject go, bool isPress)
	{
		if (isPress)
		{
			// Every new press clears the drag flag, so only a drag within the same press
			// suppresses the broadcast.
			press = false;
		}
		else
		{
			// A release without any drag broadcasts event 1075 with {type, obj} in that order;
			// listeners index the array by position.
			if(!press && obj != null) {
				object[] _params = new object[] {type, obj};
				HKEventSystem.getInstance().broadcastEvent (1075, _params);
			}
		}
	}
}
