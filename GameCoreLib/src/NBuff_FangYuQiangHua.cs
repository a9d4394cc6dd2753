/*
 * Raises defence by a percentage of ServerDefence on Execute and takes the same amount back on
 * Delete.
 */
using System;
using ElnoDex;

public class NBuff_FangYuQiangHua : HKBuffL
{
	private float valueK;

	private int value;

	public NBuff_FangYuQiangHua(table_buff _buffData) : base(_buffData)
	{
	}

	public override void Execute(HKSpriteL _spriteL, HKSpriteL _caster)
	{
		base.Execute(_spriteL, _caster);
		// parmams is a whole percentage: "30" with a ServerDefence of 200 gives valueK 0.3 and
		// value 60, truncated toward zero.
		this.valueK = (float)Convert.ToInt32(this.data.parmams) * 0.01f;
		this.value = (int)((float)_spriteL.Data.ServerDefence * this.valueK);
		_spriteL.Data.defence += this.value;
	}

	public override void Delete(HKSpriteL _spriteL)
	{
		// Subtracts the stored value rather than recomputing it, so a change to ServerDefence in
		// between still removes exactly what was added.
		_spriteL.Data.defence -= this.value;
		base.Delete(_spriteL);
	}
}
