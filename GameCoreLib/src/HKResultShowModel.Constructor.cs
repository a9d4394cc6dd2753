using UnityEngine;

public partial class HKResultShowModel
{
	/// <summary>
	/// The effect, when shown, plays on the object itself.
	/// </summary>
	public HKResultShowModel(GameObject _obj, bool _showEffect) : this(_obj, _showEffect, null)
	{
	}
}
