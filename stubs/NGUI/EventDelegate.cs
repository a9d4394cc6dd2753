// Stand-in for NGUI: EventDelegate, a callback kept in a list (onClick, onChange, onFinished ...) and run in order.
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

// Serialized as NGUI serializes it: the target and the method's name, so a prefab's wiring goes with its copies
// (Instantiate points the target at the copy's own component); the bound callback is not serialized.
[System.Serializable]
public class EventDelegate
{
	public delegate void Callback();

	// A value handed to a callback; kept for scripts that build delegates with parameters.
	public class Parameter
	{
		public object value;
	}

	public bool oneShot;
	[SerializeField] MonoBehaviour mTarget;
	[SerializeField] string mMethodName;
	[System.NonSerialized] Callback mCallback;

	public EventDelegate() { }
	public EventDelegate(Callback call)
	{
		mCallback = call;
		mTarget = call != null ? call.Target as MonoBehaviour : null;
		mMethodName = mTarget != null ? call.Method.Name : null;
	}

	// Binds to the target's method of that name taking no arguments (an unknown name leaves it invalid).
	public void Set(MonoBehaviour target, string methodName)
	{
		mCallback = null;
		mTarget = target;
		mMethodName = methodName;
		if (target == null || string.IsNullOrEmpty(methodName)) return;
		const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
		for (System.Type t = target.GetType(); t != null && mCallback == null; t = t.BaseType)
		{
			MethodInfo m = t.GetMethod(methodName, flags, null, System.Type.EmptyTypes, null);
			if (m != null && m.ReturnType == typeof(void))
				mCallback = (Callback)System.Delegate.CreateDelegate(typeof(Callback), target, m);
		}
	}

	public bool isValid { get { Bind(); return mCallback != null; } }

	// A copy holds the target and the name only: it binds on first use.
	void Bind()
	{
		if (mCallback == null && mTarget != null) Set(mTarget, mMethodName);
	}

	public bool Execute()
	{
		Bind();
		if (mCallback == null) return false;
		mCallback();
		return true;
	}

	bool Matches(Callback call)
	{
		Bind();
		return mCallback != null && mCallback.Equals(call);
	}

	// Runs every delegate of the list; one-shot ones are removed after they ran.
	public static void Execute(List<EventDelegate> list)
	{
		if (list == null) return;
		for (int i = 0; i < list.Count; )
		{
			EventDelegate del = list[i];
			if (del == null) { list.RemoveAt(i); continue; }
			del.Execute();
			if (i >= list.Count) break;
			if (list[i] != del) continue; // the callback changed the list
			if (del.oneShot) { list.RemoveAt(i); continue; }
			++i;
		}
	}

	public static bool IsValid(List<EventDelegate> list)
	{
		return list != null && list.Exists(d => d != null && d.isValid);
	}

	public static EventDelegate Add(List<EventDelegate> list, Callback callback)
	{
		return Add(list, callback, false);
	}

	public static EventDelegate Add(List<EventDelegate> list, Callback callback, bool oneShot)
	{
		if (list == null || callback == null) return null;
		EventDelegate del = list.Find(d => d != null && d.Matches(callback));
		if (del != null) return del;
		del = new EventDelegate(callback) { oneShot = oneShot };
		list.Add(del);
		return del;
	}

	public static void Set(List<EventDelegate> list, Callback callback)
	{
		if (list == null) return;
		list.Clear();
		Add(list, callback);
	}

	public static bool Remove(List<EventDelegate> list, Callback callback)
	{
		if (list == null) return false;
		return list.RemoveAll(d => d != null && d.Matches(callback)) > 0;
	}
}
