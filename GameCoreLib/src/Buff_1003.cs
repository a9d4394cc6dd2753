/*
 * Sets up owner, caster, timing and birth effects directly instead of calling base.Execute, and
 * shows the buff icon on the caster's UI when it has one. Each BuffUpdate runs the base update and
 * then doit, which returns early for a dead owner.
 */
using UnityEngine;

// 回血 (不再加血)
public class Buff_1003 : HKBuffL
{
    private float value = 0;

    // Constructor.
    public Buff_1003(table_buff _buffData) : base(_buffData)
    {

    }

    // 执行
    public override void Execute(HKSpriteL _spriteL, HKSpriteL _caster)
    {
        owner = _spriteL;
        caster = _caster;
        effectsGameobjects.Clear();
        PlayBuffBirthInfo(_spriteL, _caster);
        lastUpdateTime = Time.time;
        startTime = lastUpdateTime;
        liveTime = data.continued_time;

        if (_caster != null && null != _caster.ui)
        {
            _caster.ui.ShowBuffImg(this.data);
        }
        // float.Parse throws on a non-numeric parmams, after the setup above has already run.
        value = float.Parse(data.parmams);
    }

    // 刷新
    void doit()
    {
        if (owner.IsDead())
        {
            return;
        }
    }

    // 每帧更新 (注意: _updateTime是个秒数)
    public override void BuffUpdate(float updateTime)
    {
        base.BuffUpdate(updateTime);

        doit();
    }
}
