/*
 * Shows a separate copy of the player's hero that casts a chosen spell over and over. Each time
 * the component is enabled, InitData replaces any earlier copy with a fresh clone of the live hero
 * and places it under the model parent. It aims the smooth follow at the clone, hides a shown
 * mount avatar and fills in the clone's skills and data. PlaySpellAction then casts at once and
 * every five seconds after that. Disabling stops the repeat and clears the spell id.
 */
using System.Collections.Generic;
using UnityEngine;

public class HKSpellItemLook : MonoBehaviour
{
	public Camera m_lookCamea;
	public HKSmoothFollow m_smoothFollow;
	public GameObject m_modelParent;
	public GameObject m_backGroundModel;
	private HKHeroL m_heroL;
	private int m_spellId;
	private GameObject m_player3DModel;

	private void OnEnable()
	{
		InitData();
	}

	private void OnDisable()
	{
		CancelInvoke("AutoPlaySpell");
		m_spellId = -1;
	}

	private void InitData()
	{
		if (m_player3DModel != null)
		{
			// The background is a child of the old clone, so it is moved back first; otherwise
			// DestroyImmediate would destroy it along with the clone.
			m_backGroundModel.transform.parent = m_modelParent.transform;
			DestroyImmediate(m_player3DModel);
			m_player3DModel = null;
		}
		m_heroL = null;
		if (m_player3DModel == null)
		{
			m_player3DModel = Instantiate(HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.gameObject);
		}
		var cc = m_player3DModel.GetComponent<CharacterController>();
		if (cc != null)
		{
			cc.enabled = false;
		}
		m_player3DModel.transform.parent = m_modelParent.transform;
		m_player3DModel.transform.localPosition = Vector3.zero;
		m_player3DModel.transform.localEulerAngles = Vector3.zero;
		m_smoothFollow.target = m_player3DModel.transform;
		m_backGroundModel.transform.parent = m_player3DModel.transform;
		m_heroL = m_player3DModel.GetComponent<HKHeroL>();
		XiaMa();
		HKHeroAR component2 = m_player3DModel.GetComponent<HKHeroAR>();
		// When the clone has no skill table, every id in the active spell list is given a value of
		// 1; a duplicate id in that list would make Add throw.
		if (m_heroL.playerSkillItems == null)
		{
			m_heroL.playerSkillItems = new Dictionary<int, int>();
			var zhudongSpellList = HKSingletonMonoBehaviour<HKSpellNetData>.GetInstance().m_zhudongSpellList;
			for (int i = 0; i < zhudongSpellList.Count; i++)
			{
				m_heroL.playerSkillItems.Add(zhudongSpellList[i],1);
			}
		}

		if (m_heroL != null)
		{
			m_heroL.LocalId = "-1";
			Object controllerByControllerName = HKSingletonMonoBehaviour<HKAniControllerManager>.GetInstance().GetControllerByControllerName(m_heroL.GetComponent<Animator>().runtimeAnimatorController.name);
			if (controllerByControllerName != null)
			{
				m_heroL.GetComponent<Animator>().runtimeAnimatorController = (RuntimeAnimatorController)controllerByControllerName;
			}
			component2.SpriteL = m_heroL;
			var component3 = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.gameObject.GetComponent<HKHeroL>();
			m_heroL.Data = component3.Data.HKClone();
			m_heroL.animator.applyRootMotion = false;
		}
	}

	public void PlaySpellAction(int _spellId)
	{
		// Asking for the spell already playing does nothing, so the timer is not restarted;
		// OnDisable sets the id to -1 so the next request always plays.
		if (m_spellId == _spellId)
		{
			return;
		}
		m_spellId = _spellId;
		AutoPlaySpell();
		// Any earlier schedule is cancelled before the new one, so only one repeat runs, with its
		// first call five seconds after the immediate cast.
		CancelInvoke("AutoPlaySpell");
		InvokeRepeating("AutoPlaySpell", 5f, 5f);
	}

	private void AutoPlaySpell()
	{
		if (m_heroL != null)
		{
			var transform = m_player3DModel.transform;
			// The rotation is reset before each cast, so every replay starts facing the same way.
			transform.localEulerAngles = Vector3.zero;
			m_heroL.LearnAndInstallByid(m_spellId, 0);
			m_heroL.PlaySpellOnSpellLayer(m_spellId, 0f);
		}
	}

	#region 下马
	private void XiaMa()
	{
		if (m_heroL == null)
            return;
        if (HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.MountModule.isMountState)
        {
	        var mountId = HKSingletonMonoBehaviour<HKRareMountsDataManager>.GetInstance().currShowMountAvatarId;
            var zuoqiAvatarById = DataBaseManager<HKZuoqiAvatarDataManager, table_zuoqi_avatar>.GetInstance().GetZuoqiAvatarById(mountId);
	        if (zuoqiAvatarById != null)
	        {
		        var avatar = zuoqiAvatarById.avatar;
		        // A child whose name is the avatar name plus "(Clone)", the name Unity gives
		        // instantiated copies, is hidden when the live hero is mounted.
		        var transform = m_heroL.transform.FindChild(avatar + "(Clone)");
		        if (transform != null)
		        {
			        transform.gameObject.SetActive(false);
		        }
	        }
        }
    }
	#endregion
}
