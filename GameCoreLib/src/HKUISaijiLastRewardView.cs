/*
 * Shows last season's result: the player's final rank and stage, plus two tabbed lists, one of
 * rank rewards and one of stage previews, beside a rotatable hero model dressed in the top-level
 * fashion. OnStart wires both tabs to EventClick_TabItem, which maps the clicked tab to index 1
 * (rank) or 2 (stage) for TabItemCallback; that method switches the panels, fills the chosen list
 * and sets the rule text. RefershData always returns the view to the rank tab, rebuilds the
 * model's clothing and fills the labels from HKSaijiDataManager. Each list is built only once, and
 * later visits just re-layout the grid and reset its scroll bar.
 */
using System;
using System.Collections.Generic;
using DG.Tweening;
using GameCoreLib;
using UnityEngine;

public class HKUISaijiLastRewardView : HKUISaijiViewBase
{
    /// <summary>
    /// Hosts the hero model; SetModelData configures scale, position, rotation and drag on it.
    /// </summary>
    public HKUINativeComponent fashionHolder;

    public HKUISaijiTabItem rankTab;
    public HKUISaijiTabItem stageTab;
    public GameObject rankType;
    public GameObject stageType;

    public UIGrid rankGrid;
    public GameObject rankItemClone;

    public UIGrid stageGrid;
    public GameObject stageItemClone;

    public UIScrollBar rankBar;
    public UIScrollBar stageBar;

    public UILabel lastRankLabel;
    public UILabel lastNoOnRank;

    public UILabel lastStageLabel;

    public UILabel ruleLabel;
    /// <summary>
    /// Once set, these flags stop the lists from being rebuilt for the life of the view, even when
    /// RefershData runs again; only layout and scroll position are refreshed.
    /// </summary>
    private bool hasSetRankData = false;
    private bool hasSetStageData = false;

    /// <summary>
    /// Loaded on the first SetModelData call and reused afterwards, so its clothing is changed in
    /// place rather than reloaded.
    /// </summary>
    private GameObject heroModelResource;

    private HKPlayerL playerL = null;

    public override void OnStart()
    {
        base.OnStart();
        UIEventListener.Get(rankTab.gameObject).onClick = EventClick_TabItem;
        UIEventListener.Get(stageTab.gameObject).onClick = EventClick_TabItem;
    }

    public override void RefershData()
    {
        base.RefershData();
        // Routing through the click handler keeps tab state, panel visibility and rule text
        // consistent, as if the player had tapped the rank tab.
        EventClick_TabItem(this.rankTab.gameObject);
        SetModelData();

        // A LastRankLevel of 0 means no ranking, so the "not on rank" label replaces the numeric
        // one.
        if (HKSingletonMonoBehaviour<HKSaijiDataManager>.GetInstance().LastRankLevel == 0)
        {
            lastNoOnRank.gameObject.SetActive(true);
            lastRankLabel.gameObject.SetActive(false);
        }
        else
        {
            lastNoOnRank.gameObject.SetActive(false);
            lastRankLabel.gameObject.SetActive(true);
            lastRankLabel.text = HKSingletonMonoBehaviour<HKSaijiDataManager>.GetInstance().LastRankLevel.ToString();
        }

        // A null or empty stage name falls back to the literal "None".
        lastStageLabel.text = !string.IsNullOrEmpty(HKSingletonMonoBehaviour<HKSaijiDataManager>.GetInstance().LastStageName) 
            ? HKSingletonMonoBehaviour<HKSaijiDataManager>.GetInstance().LastStageName : "None";
    }

    #region tabItem

    private void EventClick_TabItem(GameObject _go)
    {
        // Clicks from any object other than the two tabs are ignored.
        if (_go == this.rankTab.gameObject)
        {
            TabItemCallback(1);
        }
        else if (_go == this.stageTab.gameObject)
        {
            TabItemCallback(2);
        }
    }

    /// <summary>
    /// 1-rank 2-stage
    /// </summary>
    private void TabItemCallback(int _index)
    {
        // Both tabs and both panels are set on every call, so after index 1 or 2 exactly one tab
        // is selected and one panel visible.
        rankTab.SetSelect(_index == 1 ? true : false);
        stageTab.SetSelect(_index == 2 ? true : false);

        rankType.gameObject.SetActive(_index == 1 ? true : false);
        stageType.gameObject.SetActive(_index == 2 ? true : false);

        if (_index == 1)
        {
            SetRankItemList();
        }
        else if (_index == 2)
        {
            SetStageItemList();
        }

        SetRuleLabel(_index);
    }

    #endregion

    #region setItemList

    private void SetRankItemList()
    {
        if (!hasSetRankData)
        {
            List<table_season_arrangement_rank> seasonArrangementRankList = DataBaseManager<HKSeasonArrangementRankManager, table_season_arrangement_rank>
                .GetInstance().GetSeasonRankList();
            // Existing grid children are reused in order, and clones are made only for extra
            // entries. For example, with 5 rows and 3 children, 3 are reused and 2 are
            // instantiated; with 2 rows and 3 children, the third child is hidden below.
            List<Transform> childList = rankGrid.GetChildList();
            for (int i = 0; i < seasonArrangementRankList.Count; i++)
            {
                HKUISaijiRankItem component;
                if (i < childList.Count)
                {
                    component = childList[i].GetComponent<HKUISaijiRankItem>();
                }
                else
                {
                    GameObject go = UnityEngine.Object.Instantiate(rankItemClone);
                    // After reparenting, local position and scale are reset so the clone starts at
                    // the grid origin with unit scale before the grid lays it out.
                    go.transform.parent = this.rankGrid.transform;
                    go.transform.localPosition = Vector3.zero;
                    go.transform.localScale = Vector3.one;
                    component = go.GetComponent<HKUISaijiRankItem>();
                }
                component.gameObject.name = i.ToString();
                component.gameObject.SetActive(true);
                component.SetData(seasonArrangementRankList[i]);
            }
            // childList was captured before any clones were made, so only surplus pre-existing
            // children are hidden here.
            if (seasonArrangementRankList.Count < childList.Count)
            {
                for (int j = seasonArrangementRankList.Count; j < childList.Count; j++)
                {
                    childList[j].gameObject.SetActive(false);
                }
            }
            hasSetRankData = true;
        }
        // The reposition runs on every tab switch, including when the data was already built, and
        // the bar is zeroed 0.2 seconds later through vp_Timer rather than at once.
        rankGrid.repositionNow = true;
        vp_Timer.In(0.2f, () =>
        {
            rankBar.value = 0f;
        });
    }

    private void SetStageItemList()
    {
        if (!hasSetStageData)
        {
            List<table_season_arrangement> previewSeasonDatas = DataBaseManager<HKSeasonArrangementManager, table_season_arrangement>.GetInstance().GetPreviewSeasonDatas();
            previewSeasonDatas.Sort(
                (
                    table_season_arrangement _data01,
                    table_season_arrangement _data02) =>
                {
                    // Orders by id, highest first: comparing ids 3 and 7 returns 1, so 7 comes
                    // before 3. The list from the manager is sorted in place.
                    return _data01.id <= _data02.id ? 1 : -1;
                });
            List<Transform> childList = stageGrid.GetChildList();
            for (int i = 0; i < previewSeasonDatas.Count; i++)
            {
                HKUISaijiStageItem component;
                if (i < childList.Count)
                {
                    component = childList[i].GetComponent<HKUISaijiStageItem>();
                }
                else
                {
                    GameObject go = UnityEngine.Object.Instantiate(stageItemClone);
                    go.transform.parent = this.stageGrid.transform;
                    go.transform.localPosition = Vector3.zero;
                    go.transform.localScale = Vector3.one;
                    component = go.GetComponent<HKUISaijiStageItem>();
                }
                component.gameObject.name = i.ToString();
                component.gameObject.SetActive(true);
                component.SetData(previewSeasonDatas[i]);
            }
            if (previewSeasonDatas.Count < childList.Count)
            {
                for (int j = previewSeasonDatas.Count; j < childList.Count; j++)
                {
                    childList[j].gameObject.SetActive(false);
                }
            }
            hasSetStageData = true;
        }
        stageGrid.repositionNow = true;
        vp_Timer.In(0.2f, () =>
        {
            stageBar.value = 0f;
        });
    }

    /// <summary>
    /// 1-rank 2-stage
    /// </summary>
    private void SetRuleLabel(int _index)
    {
        // Index 1 reads model description 26 and any other index reads 27; if no row is found, the
        // label keeps its earlier text.
        int id = _index == 1 ? 26 : 27;
        table_model_desc modelDescTableById = DataBaseManager<HKModelDescModelManager, table_model_desc>
            .GetInstance().GetModelDescTableById(id);
        if (modelDescTableById != null)
        {
            ruleLabel.text = modelDescTableById.content_i18n;
        }
    }

    #endregion

    #region model

    private void SetModelData()
    {
        if (heroModelResource == null)
        {
            // The model path comes from the hero's occupation, cast to HKPlayerState for
            // GetAvatarNameByOcc.
            string avatarNameByOcc = HKSpriteManager.GetAvatarNameByOcc(
                (HKSpriteDefine.HKPlayerState)HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.occupation);
            heroModelResource = HKSingletonMonoBehaviour<HKLoadSpriteManager>.GetInstance()
                .LoadSpriteByFullPath(avatarNameByOcc);
        }
        // Clothing is reapplied on every call, not only when the model is first loaded.
        UpdateCloth();
        // Default scale is 220, raised to 240 for occupation 100; the model sits at (-6, -234,
        // 2000) and is turned 180 degrees on Y.
        float num = 220f;
        float x = -6f;
        float z = -234f;
        if (HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.occupation == 100)
        {
            num = 240f;
        }

        if (null != this.heroModelResource && null != this.fashionHolder)
        {
            this.fashionHolder.SetNativeModel(this.heroModelResource, NativeModelType.RoleModel,
                delegate(GameObject _o) { })
                .SetLocalScale(num)
                .SetLocalPos(x, z, 2000f)
                .SetLocalEulerAngles(0f, 180f, 0f)
                .SetDrag(true);
        }

        // Reactivates the model if it was left inactive, so it shows again on a repeat refresh.
        if (!heroModelResource.activeInHierarchy)
        {
            heroModelResource.SetActive(true);
        }
    }

    /// <summary>
    /// Dresses the model in the max-level fashion set and keeps the hero's own visible equipment
    /// only in slots that the fashion set doesn't fill. If the fashion list is empty, it returns
    /// before touching the model.
    /// </summary>
    private void UpdateCloth()
    {
        if (null != heroModelResource)
        {
            List<table_item_model> maxLevelFashionData =
                DataBaseManager<HKSeasonArrangementRankManager, table_season_arrangement_rank>.GetInstance()
                    .GetMaxLevelFashionData();
            if (maxLevelFashionData.Count == 0)
            {
                return;
            }
            DataBaseManager<HKItemDataManager, table_item_model>.GetInstance()
                .ReplaceFashionEquip(ref maxLevelFashionData);
            List<table_item_model> allViewBodyEquip =
                HKSingletonMonoBehaviour<HKRoleItemManager>.GetInstance().getAllViewBodyEquip(true);
            // Any hero item whose equipment_position matches a fashion item is dropped. The i--
            // after RemoveAt re-checks the element that shifted into slot i: with slots [head,
            // body, feet] and fashion covering body, body is removed and feet is still tested.
            for (int i = 0; i < allViewBodyEquip.Count; i++)
            {
                for (int j = 0; j < maxLevelFashionData.Count; j++)
                {
                    if (allViewBodyEquip[i].equipment_position ==
                        maxLevelFashionData[j].equipment_position)
                    {
                        allViewBodyEquip.RemoveAt(i);
                        i--;
                        break;
                    }
                }
            }
            // The merged list goes through ReplaceFashionEquip again before ChangeCloth applies it
            // to the model using the hero's data.
            maxLevelFashionData.AddRange(allViewBodyEquip);
            DataBaseManager<HKItemDataManager, table_item_model>.GetInstance()
                .ReplaceFashionEquip(ref maxLevelFashionData);
            HKClothManager.ChangeCloth(heroModelResource, maxLevelFashionData.ToArray(),
                HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data);
            HKHeroUIModeShuaku.PlayerShuaku(heroModelResource,
                HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.occupation);

            // Sort order is refreshed after the cloth and occupation-specific changes so the
            // holder draws the updated model correctly.
            fashionHolder.RefershSortOrder();
        }
    }

    #endregion
}
