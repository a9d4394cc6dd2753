/*
 * Base for tab sub-windows: the fight window calls Init on each when it opens, then Open or Close
 * as tabs switch.
 */
using UnityEngine;

public class HKUIKuafuzhanSceneWinBase : MonoBehaviour
{
	public HKKuafuzhanDefine.SceneWinType currSceneWinType;

	public virtual void Init()
	{
	}

	public virtual void Open()
	{
	}

	public virtual void Close()
	{
	}
}
