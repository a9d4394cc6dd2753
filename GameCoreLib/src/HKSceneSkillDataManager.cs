/*
 * Tracks scene skills by id string and builds them when a map is entered. AddSceneSkillEnterMap
 * turns an A* cell into a world position, finds the caster, picks a prefab trap or an effect by
 * skill id, wraps the result in an HKSceneSkillL and registers it. Removal by id or by component
 * both end in the component overload, which keys by GetId() and destroys the object when asked.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 场景技能管理类
/// </summary>
public class HKSceneSkillDataManager : HKSingletonMonoBehaviour<HKSceneSkillDataManager>
{
    /// <summary>
    /// 场景技能字典
    /// </summary>
    private readonly Dictionary<string, HKSceneSkillL> sceneSkills = new Dictionary<string, HKSceneSkillL>();

    /// <summary>
    /// 清除数据
    /// </summary>
    public void ClearData()
    {
        // Only forgets entries; the skill objects are not destroyed.
        sceneSkills.Clear();
    }

    /// <summary>
    /// 获取场景技能
    /// </summary>
    /// <param name="id">要获取的ID</param>
    /// <returns></returns>
    public HKSceneSkillL GetSceneSkillL(string id)
    {
        if (sceneSkills.ContainsKey(id))
        {
            return sceneSkills[id];
        }
        return null;
    }

    /// <summary>
    /// 移除场景技能
    /// </summary>
    /// <param name="_id">要移除的ID</param>
    /// <param name="_isDestroy">是否要清除游戏物体</param>
    public void RemoveSceneSkillL(string _id, bool _isDestroy = true)
    {
		if(!sceneSkills.ContainsKey(_id))
		{
			return;
		}

		HKSceneSkillL skill = sceneSkills[_id];
		this.RemoveSceneSkillL(skill, _isDestroy);
    }

    /// <summary>
    /// 移除场景技能
    /// </summary>
    /// <param name="_skill">要移除的场景技能脚本</param>
    /// <param name="_isDestroy">是否要清除游戏物体</param>
    public void RemoveSceneSkillL(HKSceneSkillL _skill, bool _isDestroy = true)
    {
        if (null == _skill)
        {
            return;
        }

		// The key is rebuilt from GetId(), so a component whose id is not registered is left
		// alone.
		int idInt = _skill.GetId();
		string id = idInt.ToString();
		if (!sceneSkills.ContainsKey(id))
        {
            return;
        }

        HKSceneSkillL skill = sceneSkills[id];

        sceneSkills.Remove(id);

		// With _isDestroy false, only the entry is dropped and the object stays in the scene.
		if (_isDestroy)
        {
            skill.Destroy();
        }
    }

	/// <summary>
	/// 目标使用场景技能血池
	/// </summary>
	/// <param name="_skillId">场景技能ID</param>
	public void UseSceneSkillXueChi(int _skillId)
	{
		// No-op when the id is not registered.
		HKSceneSkillL skill = this.GetSceneSkillL(_skillId.ToString());
		if(null==skill)
		{
			return;
		}
		skill.UseXueChi();
	}
	
	/// <summary>
	/// 增加场景技能（进入地图时，英雄、小弟已进入地图）
	/// </summary>
	/// <param name="_releaseSpriteType">技能释放者类型</param>
	/// <param name="_releaseSpriteId">技能释放者ID</param>
	/// <param name="_id">场景技能ID</param>
	/// <param name="_skillId">技能ID</param>
	/// <param name="_x">A*坐标X</param>
	/// <param name="_z">A*坐标Z</param>
	public HKSceneSkillL AddSceneSkillEnterMap(int _releaseSpriteType, int _releaseSpriteId, int _id, int _skillId, int _x, int _z)
	{
		Vector3 pos=CommonTools.GetAStartVector(_x,_z);
		
		// The caster must already be known to the sprite manager; otherwise nothing is created and
		// null is returned.
		HKSpriteL releaseSprite=HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().FindSpriteByLocalId(_releaseSpriteId.ToString());
		if(null==releaseSprite)
		{
			return null;
		}
		
		HKSceneSkillDefine.SceneSkillType type = HKSceneSkillDefine.SceneSkillType.Effect;
		string path = string.Empty;
		// Only skill ids 5199 and 1103 give a path; any other id leaves it empty and is rejected
		// below.
		switch (_skillId)
		{
		case 5199:
			type = HKSceneSkillDefine.SceneSkillType.GameObject;
			path = "DevTestPre/Traps/Evn_Com_HPAdd_Test";
			break;
		case 1103:
		{
			// Shakes the camera after 0.5 s, only when the caster's id matches the hero's local
			// id.
			vp_Timer.In(0.5f, delegate ()
			{
				if(_releaseSpriteId.ToString().Equals(HKSingletonMonoBehaviour<HKSpriteManager>.Instance.Hero.LocalId))
				{
					HKSingletonMonoBehaviour<HKCameraManager>.GetInstance().ScreenShake(0.2f,0.4f,0.2f,0.2f);
				}
				
			},null);
			path = "FX/CH/CH_Holy_Light/FX_CH_Holy_Light_Skill_ChaoDu";
			break;
		}
		}
		if (string.IsNullOrEmpty(path))
		{
			HKDebug.LogOrange("添加场景技能进入场景错误：暂不支持此技能");
			return null;
		}
		
		GameObject go = null;
		switch (type)
		{
		case HKSceneSkillDefine.SceneSkillType.Effect:
		{
			HKEffectDataBase effect=new HKEffectDataBase
			{
				path = path,
				IsRelativelyCoordinate = true
			};
			// An empty holder at the target position carries the effect; it is named, for example,
			// Scene_Skill_1103_7 for skill 1103 and id 7.
			go = new GameObject();
			go.transform.position = pos;
			go.name = string.Format("Scene_Skill_{0}_{1}", _skillId, _id);
			GameObject effectGo = HKSingletonMonoBehaviour<HKEffectManager>.GetInstance().HKExecuteEffect(effect, go.gameObject);
			if(null!=effectGo)
			{
				Assets.HKBaseRes.HKArtScripts.HKSelfDestroy hkSelfDestroy = effectGo.GetComponent<Assets.HKBaseRes.HKArtScripts.HKSelfDestroy>();
				if (null != hkSelfDestroy)
				{
					hkSelfDestroy.enabled = false;
				}
			}
			break;
		}
		case HKSceneSkillDefine.SceneSkillType.GameObject:
		{
			string prefabPath = "DevTestPre/Traps/Evn_Com_HPAdd_Test";
			Object o = Resources.Load(prefabPath, typeof(GameObject));
			// Instantiated from Resources; the trap takes the caster's power and has IsHp set to
			// true.
			go = Object.Instantiate(o) as GameObject;
			go.transform.position = pos;
			Trap_Com_HPGPAdd_Test trap_Com_HPGPAdd_Test = go.GetComponent<Trap_Com_HPGPAdd_Test>();
			if (null != trap_Com_HPGPAdd_Test)
			{
				trap_Com_HPGPAdd_Test.power = releaseSprite.power;
				trap_Com_HPGPAdd_Test.IsHp = true;
			}
			break;
		}
		}
		
		
		// The prefab may already carry HKSceneSkillL, while the new effect holder never does, so
		// it always gets one added.
		HKSceneSkillL _skill = go.GetComponent<HKSceneSkillL>();
		if(null==_skill)
		{
			//如果技能数据类已经挂载了，就不重复挂载
			_skill = go.AddComponent<HKSceneSkillL>();	
		}
		
		_skill.SetData(_id, _skillId, releaseSprite, type);

		// Add throws on a duplicate id, so an id still registered must be removed before it is
		// added again.
		sceneSkills.Add(_id.ToString(), _skill);

		return _skill;
	}

    /// <summary>
    /// 清空场景技能
    /// </summary>
    public void ClearSceneSkillsAll()
    {
		if (this.sceneSkills.Count == 0)
        {
            return;
        }
        // Copied first because the component overload removes entries from the dictionary during
        // the loop.
        List<HKSceneSkillL> allSceneSkill = new List<HKSceneSkillL>();
        foreach (KeyValuePair<string, HKSceneSkillL> n in sceneSkills)
        {
            allSceneSkill.Add(n.Value);
        }
        for (int i = 0; i < allSceneSkill.Count; i++)
        {
            this.RemoveSceneSkillL(allSceneSkill[i]);
        }
    }
}
