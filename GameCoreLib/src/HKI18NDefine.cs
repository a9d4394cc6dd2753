/*
 * Constructor runs an XLua hotfix delegate on the new instance when one is set.
 */
using XLua;
using UnityEngine;

public partial class HKI18NDefine
{

	public HKI18NDefine()

	{

		DelegateBridge hotfixBridge = _c__Hotfix0_ctor;

		// With no bridge assigned, construction does nothing.
		hotfixBridge?.__Gen_Delegate_Imp50(this);

	}

}
