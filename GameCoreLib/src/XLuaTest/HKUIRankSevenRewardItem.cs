/*
 * Renders one row of the seven-day rank rewards: a title from the reward's rank range or
 * threshold, a grid of reward items, and a claim button that reflects the claim state held by
 * HKRankSevenNetData. OnSetItemData rebuilds everything through InItWithItem, which ends with
 * RefreshButton, so the button always follows the stored m_openRankReward. Clicking the button
 * forwards the item to the list's onItemClick.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using XLua;

namespace XLuaTest
{
    /// <summary>
    /// 七天比拼奖励模版
    /// </summary>
    [Hotfix]
    public class HKUIRankSevenRewardItem : BaseListItem
    {
        /// <summary>
        /// 类型标识Sprite
        /// </summary>
        public UISprite spriteFirst;
        public UILabel m_rewardName;
        public UIGrid m_grid;
        public UIButton m_getRewardButton;
        public HKUIParticleComponent m_cangetRewardFx;
        [HideInInspector]
        public table_server_open_rank_reward m_openRankReward;
        /// <summary>
        /// Pool of item views reused across refreshes. Its first entry is also the template cloned
        /// when a row has more rewards than the pool holds, so it must contain at least one item.
        /// </summary>
        public List<HKUIItem> m_rewardItems = new List<HKUIItem>();

        void Start()
        {
            EventDelegate.Add(m_getRewardButton.onClick, ClickEvent);
        }

        public override void OnSetItemData(int index, object obj)
        {
            base.OnSetItemData(index, obj);
            table_server_open_rank_reward _wrapData = (table_server_open_rank_reward)obj;
            InItWithItem(_wrapData);
        }

        void ClickEvent()
        {
            if (onItemClick != null)
                onItemClick(this);
        }

        #region UI

        /// <summary>
        /// 刷新领取奖励按钮状态
        /// </summary>
        public void RefreshButton()
        {
            // The effect is switched off first so that only the CanGet branch leaves it playing.
            m_cangetRewardFx.ShowEffect("FX/UI/FX_UI_ZB_Shaoguang_Chang", false);
            int _rankRewardState = HKSingletonMonoBehaviour<HKRankSevenNetData>.GetInstance().GetRankRewardById(m_openRankReward.id);
            string _getRewardButtonLabel = string.Empty;
            string _getRewardButtonSprite = string.Empty;
            // A state outside the three cases leaves the label and sprite name empty and the
            // button state unchanged.
            switch (_rankRewardState)
            {
                case (int)HKRankSevenNetData.EnumRankRewardState.CannotGet:
                    {
                        _getRewardButtonLabel = "Claim";
                        _getRewardButtonSprite = "DC_UI_Com_Button_Blue";
                        CommonTools.SetBtnState(m_getRewardButton, false);
                        break;
                    }

                case (int)HKRankSevenNetData.EnumRankRewardState.CanGet:
                    {
                        _getRewardButtonLabel = "Claim";
                        _getRewardButtonSprite = "DC_UI_Com_Button_Gold";
                        m_cangetRewardFx.ShowEffect("FX/UI/FX_UI_ZB_Shaoguang_Chang", true);
                        CommonTools.SetBtnState(m_getRewardButton, true);
                        break;
                    }
                case (int)HKRankSevenNetData.EnumRankRewardState.HasGet:
                    {
                        _getRewardButtonLabel = string.Empty;
                        _getRewardButtonSprite = "DC_UI_Com_yilingqu";
                        CommonTools.SetBtnState(m_getRewardButton, true);
                        // Besides showing the claimed sprite, this state turns off the button's
                        // BoxCollider2D so it no longer takes clicks.
                        m_getRewardButton.GetComponent<BoxCollider2D>().enabled = false;
                        break;
                    }
            }
            UILabel _getButtonLabel = m_getRewardButton.GetComponentInChildren<UILabel>();
            _getButtonLabel.text = _getRewardButtonLabel;
            HKIconManager.SetImage(m_getRewardButton, HKAtlasDefine.COMMON_ICON, _getRewardButtonSprite, true);
        }
        #endregion

        #region UI
        /// <summary>
        /// 初始化数据
        /// </summary>
        /// <param name="_openRankReward"></param>
        public void InItWithItem(table_server_open_rank_reward _openRankReward)
        {
            // The type marker sprite shows only on the first row of the list (itemIndex 0).
            spriteFirst.gameObject.SetActive(itemIndex == 0);
            m_openRankReward = _openRankReward;
            // A rank_min of 0 marks a threshold reward rather than a rank range. The title comes
            // from one of three translations chosen by the activity's type_rank, with {0} replaced
            // by the tagged reward_limit_value; a limit of 500 gives "[c7e9ef]500[-]".
            if (m_openRankReward.rank_min == 0)
            {
                string _rankLower = string.Empty;
                table_server_open_rank _currentRankSetting = DataBaseManager<HKServerOpenRankManager, table_server_open_rank>.GetInstance().GetServeOpenRank(m_openRankReward.activity_rank_id);
                if (_currentRankSetting.type_rank == (int)HKRankSevenNetData.EnumServerOpenActivityType.ServerOpenTopUpRank)
                {
                    _rankLower = "[99ADE5]" + HKI18NDefine.Translate_151.Replace("{0}", "[c7e9ef]" + _currentRankSetting.reward_limit_value.ToString() + "[-]") + "[-]";
                }
                else if (_currentRankSetting.type_rank == (int)HKRankSevenNetData.EnumServerOpenActivityType.ServerOpenSmallPirateTheArenaRank)
                {
                    _rankLower = "[99ADE5]" + HKI18NDefine.Translate_195.Replace("{0}", "[c7e9ef]" + _currentRankSetting.reward_limit_value.ToString() + "[-]") + "[-]";
                }
                else
                {
                    _rankLower = "[99ADE5]" + HKI18NDefine.Translate_152.Replace("{0}", "[c7e9ef]" + _currentRankSetting.reward_limit_value.ToString() + "[-]") + "[-]";
                }
                m_rewardName.text = _rankLower;
            }
            else
            {
                string _rewardMinRank = m_openRankReward.rank_min.ToString();
                string _rewardMaxRank = string.Empty;
                // For rank_min 4 and rank_max 10, {0} becomes the Translate_150 text plus a tagged
                // "4", and {1} becomes a tagged "-10". When both ends are equal, {1} gets only the
                // empty tag pair, so a single rank such as 1 shows alone.
                if (m_openRankReward.rank_min != m_openRankReward.rank_max)
                {
                    _rewardMaxRank = "-" + m_openRankReward.rank_max.ToString();
                }
                m_rewardName.text = "[99ADE5]" + (HKI18NDefine.Translate_149.Replace("{0}", HKI18NDefine.Translate_150 + "[c7e9ef]" + _rewardMinRank + "[-]").Replace("{1}", "[c7e9ef]" + _rewardMaxRank + "[-]")) + "[-]";
            }

            List<KeyValuePair<int, int>> _rewardItemList = m_openRankReward.GetRewardItemList();
            // Every child of the grid is hidden first, so leftover items from a previous row with
            // more rewards stay invisible.
            foreach (Transform _trans in m_grid.transform)
            {
                _trans.gameObject.SetActive(false);
            }
            {
                if (_rewardItemList != null)
                {
                    for (int i = 0; i < _rewardItemList.Count; i++)
                    {
                        KeyValuePair<int, int> _itemPair = _rewardItemList[i];
                        HKUIItem _item = null;
                        if (i < m_rewardItems.Count)
                        {
                            _item = m_rewardItems[i];
                        }
                        else
                        {
                            // The new view is cloned from the first pooled item and parented under
                            // the grid. Its scale and position are reset so the grid can place it,
                            // and it joins the pool for later rows.
                            GameObject _gameobject = GameObject.Instantiate(m_rewardItems[0].gameObject) as GameObject;
                            _gameobject.transform.parent = m_grid.transform;
                            _gameobject.transform.localScale = Vector3.one;
                            _gameobject.transform.localPosition = Vector3.zero;
                            _item = _gameobject.GetComponent<HKUIItem>();
                            m_rewardItems.Add(_item);
                        }
                        _item.gameObject.SetActive(true);
                        // Each pair's Key is passed to SetData, and its Value is shown as the
                        // count.
                        _item.SetData(_itemPair.Key, CommonTools.HKUIItemType.ShowItemInfomation, HKUIDefine.WindowType.None);
                        _item.SetItemCountAlone(_itemPair.Value, false);
                        _item.name = "item_" + i;
                    }
                }
                // Reposition runs even when the reward list is null, laying out whatever is
                // visible. RefreshButton comes last because it reads the m_openRankReward set
                // above.
                m_grid.Reposition();
                RefreshButton();
            }
        }
        #endregion
    }
}
