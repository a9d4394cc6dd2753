
/// <summary>
/// 无敌(给一个角色添加这个buff，这个角色将无法收到任何的伤害)
/// </summary>
public class NBuff_WuDi : HKBuffL
{
	/// <summary>
	/// 构造
	/// </summary>
	/// <param name="_buffData"></param>
    public NBuff_WuDi(table_buff _buffData)
        : base(_buffData)
    {
    }
    
	/// <summary>
	/// buff的执行效果
	/// </summary>
	/// <param name="_spriteL"></param>
	/// <param name="_caster"></param>
	public override void Execute(HKSpriteL _spriteL, HKSpriteL _caster)
    {
        base.Execute(_spriteL, _caster);
        //修改shader
        HKSingletonMonoBehaviour<HKShaderManager>.GetInstance().ChangeGameobjectShader(_spriteL.gameObject, HKShaderDefine.HKShaderType.Rim, -1f, null);
    }

	/// <summary>
	/// ? 角色处于硬直状态，很多动作不能执行
	/// </summary>
	/// <param name="action"></param>
	/// <returns></returns>
    public override bool isDisableAction(HKSpriteDefine.HKDisableAction action)
    {
        // Blocks taking hits, receiving buffs and losing HP, but never movement or casting.
        switch (action)
        {
            case HKSpriteDefine.HKDisableAction.INJURED:
            case HKSpriteDefine.HKDisableAction.BUFF:
            case HKSpriteDefine.HKDisableAction.NOT_CUT_BLOOD:
                return true;
        }

        return false;
    }

	/// <summary>
	/// buff消失
	/// </summary>
	/// <param name="_spriteL"></param>
	public override void Delete(HKSpriteL _spriteL)
    {
        // The shader is reset before the base teardown so the outline never outlives the buff.
        HKSingletonMonoBehaviour<HKShaderManager>.GetInstance().ResumeDefaultShader(_spriteL);

        base.Delete(_spriteL);
    }
}
