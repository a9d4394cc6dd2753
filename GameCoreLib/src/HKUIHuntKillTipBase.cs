/*
 * Base for hunt-kill tip panels: OnOpen and OnClose toggle the object. Awake wires the optional
 * close object and close button to OnClose, so a subclass override also changes what they do.
 */
using UnityEngine;

public class HKUIHuntKillTipBase : MonoBehaviour
{
	public UIButton btnClose;
	public GameObject closeObj;

	public virtual void Awake()
	{
		if (null != this.closeObj)
		{
			UIEventListener.Get(this.closeObj).onClick += new UIEventListener.VoidDelegate(this.CloseWin);
		}
		if (null != this.btnClose)
		{
			UIEventListener.Get(this.btnClose.gameObject).onClick += new UIEventListener.VoidDelegate(this.CloseWin);
		}
	}

	public virtual void OnOpen()
	{
		base.gameObject.SetActive(true);
	}

	public virtual void OnClose()
	{
		base.gameObject.SetActive(false);
	}

	private void CloseWin(GameObject go)
	{
		this.OnClose();
	}
}
