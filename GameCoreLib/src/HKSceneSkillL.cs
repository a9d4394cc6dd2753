/*
 * Component on a scene-skill object that keeps the values passed to SetData: its id, skill id,
 * releasing sprite and type. It can destroy its own game object, and for GameObject-type skills it
 * can call Destroy on an attached Trap_Com_HPGPAdd_Test.
 */
using System;
using UnityEngine;
using XLua;

public class HKSceneSkillL : MonoBehaviour
{
    private int id;
    private int skillId;
    private HKSpriteL releaseSprite;
    public HKSceneSkillDefine.SceneSkillType currSceneSkillType;

    public HKSceneSkillL(
        )
    {
    }

    public void SetData(int _id, int _skillId, HKSpriteL _releaseSprite, HKSceneSkillDefine.SceneSkillType _currSceneSkillType)
    {
        id = _id;
        skillId = _skillId;
        releaseSprite = _releaseSprite;
        currSceneSkillType = _currSceneSkillType;
    }

    /// <summary>
    /// 获取数据ID
    /// </summary>
    /// <returns></returns>
    public int GetId()
    {
        return id;
    }

    /// <summary>
    /// 销毁自身
    /// </summary>
    public void Destroy()
    {
        UnityEngine.Object.DestroyObject(gameObject);
    }

    /// <summary>
    /// 使用血池
    /// </summary>
    public void UseXueChi()
    {
        // Only GameObject-type skills that carry a Trap_Com_HPGPAdd_Test act here; effect types
        // and objects without that component do nothing.
        if (currSceneSkillType != HKSceneSkillDefine.SceneSkillType.GameObject || !(null != GetComponent<Trap_Com_HPGPAdd_Test>()))
        {
            ;
        }
        else
        {
            GetComponent<Trap_Com_HPGPAdd_Test>().Destroy();
        }
    }
}
