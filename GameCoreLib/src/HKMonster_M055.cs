/*
 * World boss M055 spawns monster 1530 at birth end and ties it to itself. The child gets a back
 * reference and local id and its own AI behaviour, and is parented to the boss. It is placed 15
 * units ahead of the Rig_Point_Bottom point and given the boss's data and local id. The head UI is
 * hidden, and the boss's death kills the child first.
 */
using UnityEngine;
using XLua;

[Hotfix]
public class HKMonster_M055 : HKMonster_WorldBoss
{
    HKMonster_1530 monster;

    public override void BirthEnd()
    {
        base.BirthEnd();
        var spMonster1530 = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().AddMonsterEnterMap(1530,HKTransform.position,new Vector3(0f,HKTransform.eulerAngles.y,0f));
        if (null != spMonster1530 as HKMonster_1530)
        {
            monster = spMonster1530 as HKMonster_1530;

            monster.m055 = this;
            monster._localId = spMonster1530.LocalId;
        }

        if(ui != null)
        {
            ui.hideAllHeadInfo();
        }

        spMonster1530.Behavior = new HKAi_Behavior(spMonster1530);

        spMonster1530.HKTransform.parent = HKTransform;

        var ornament1530 = HKFindTools.FindChildByName(this.transform, "Rig_Point_Bottom");
        // The position is set in world space after parenting: a bottom point at (0,0,0) with the
        // boss facing +z puts the child at (0,0,15).
        spMonster1530.HKTransform.position = ornament1530.transform.position + HKTransform.forward * 15;

        spMonster1530.Data = this.Data;
        spMonster1530.LocalId = this.LocalId;
    }

    public override void Dead()
    {
        if(monster != null)
        {
            monster.Dead();
        }

        base.Dead();
    }

}
