/*
 * Holds the SceneSkillType enum, which names what a scene skill spawns.
 */
using UnityEngine;
using XLua;

public class HKSceneSkillDefine
{
    public enum SceneSkillType
    {
        Effect = 1,
        GameObject,
    }

    public HKSceneSkillDefine(
        )
    {
    }
}
