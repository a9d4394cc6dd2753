/*
 * Press logic with long-press timing fields (1 s minimum, 3 s maximum hold); OnPress only defers
 * to HKUIBaseL, which reads none of them.
 */
using Assets.CymeRix.HKModel.HKUI.L;
using UnityEngine;

public class HKUISkillPress : HKUIBaseL
{
    public float minHoldTime = 1f;
    public float maxHoldTime = 3f;
    public float holdTime = 0f;
    public bool isStartLongPress = false;
    public bool isCanRelease = false;
    public HKUISkillPress(UILogicType _type, HKUIInterface _interface):base(_type,_interface)
    {

    }

    public override void OnPress()
    {
        base.OnPress();
    }
}
