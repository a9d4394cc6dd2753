/*
 * Base for weal sub-views; by default, closing unregisters events through the overridable hook.
 */
using UnityEngine;
using GameCoreLib;

public class HKUIWealViewBase : MonoBehaviour
{
	public virtual void RegisterEvent(){}

	public virtual void RefershData(){}

	public virtual void UnRegisterEvent(){}

	public virtual void OnClose(){
		UnRegisterEvent ();
	}
}
