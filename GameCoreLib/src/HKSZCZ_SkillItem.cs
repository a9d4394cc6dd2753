/*
 * A clickable skill cell that holds either an active or a passive skill row and passes itself to
 * onItemClick, so the listener reads whichever of the two fields is set.
 */
using UnityEngine;

/// <summary>
/// 数值成长系统界面上的一个技能格子：主动技能（skill_model）或被动技能（skill_passive_model），
/// 点击时交给onItemClick
/// </summary>
public class HKSZCZ_SkillItem : MonoBehaviour
{
    public delegate void OnItemClickDelegate(HKSZCZ_SkillItem _item);
    public OnItemClickDelegate onItemClick;

    /// <summary>
    /// 主动技能；是被动技能时为null
    /// </summary>
    [HideInInspector]
    public table_soul_skill skill_model;

    /// <summary>
    /// 被动技能；是主动技能时为null
    /// </summary>
    [HideInInspector]
    public table_soul_skill_passive skill_passive_model;

    /// <summary>
    /// Each overload clears the other field, so at most one model is set at a time.
    /// </summary>
    public void SetData(table_soul_skill _model)
    {
        skill_model = _model;
        skill_passive_model = null;
    }

    public void SetData(table_soul_skill_passive _model)
    {
        skill_model = null;
        skill_passive_model = _model;
    }

    public void OnClick()
    {
        if (null != onItemClick)
        {
            onItemClick(this);
        }
    }
}
