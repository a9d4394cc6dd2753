/*
 * Menu entry for one server-open rank type. The list fills it through OnSetItemData, clicks are
 * forwarded to the list's onItemClick, and the label and red dot are driven from the stored
 * table_server_open_rank row. Selected and ShowOrHideRedPoint both read m_serverOpenRank, so
 * OnSetItemData must have run first.
 */
using System;
using UnityEngine;
using XLua;

namespace XLuaTest
{
    /// <summary>
    /// 七天排行左侧菜单模版
    /// </summary>
    [Hotfix]
    public class HKUIRankSevenMenuItem : BaseListItem
    {
        public UILabel m_laebelName;
        public UISprite m_selectedSprite;
        public UISprite m_redPointSprite;
        [HideInInspector]
        public table_server_open_rank m_serverOpenRank;
        bool m_selected = false;
        // Use this for initialization
        void Awake()
        {
            UIEventListener.Get(gameObject).onClick += ClickItem;
        }

        public override void OnSetItemData(int index, object obj)
        {
            base.OnSetItemData(index, obj);
            table_server_open_rank _wrap = (table_server_open_rank)obj;
            InitWityItem(_wrap);
        }

        void ClickItem(GameObject _gameObject)
        {
            if (onItemClick != null)
                onItemClick(this);
        }

        public void Selected(bool _selected)
        {
            m_selected = _selected;
            m_selectedSprite.gameObject.SetActive(_selected);
            string _name = m_serverOpenRank.name_i18n;
            // When selected, both colour tags in the translated name are swapped for one tag, so
            // "[99ADE5]A[-]" becomes "[e9e5b9]A[-]". Deselecting restores the raw name.
            string _finalName = _selected == false ? _name : _name.Replace("[99ADE5]", "[e9e5b9]").Replace("[c7e9ef]", "[e9e5b9]"); ;
            m_laebelName.text = _finalName;
        }

        /// <summary>
        /// 根据类型初始化
        /// </summary>
        /// <param name="_openRank"></param>
        void InitWityItem(table_server_open_rank _openRank)
        {
            m_serverOpenRank = _openRank;
            // A selected item keeps its recoloured label when data is set again; only unselected
            // items get the plain name.
            if (m_selected == false)
            {
                m_laebelName.text = _openRank.name_i18n;
            }
            ShowOrHideRedPoint();
        }

        /// <summary>
        /// 显示或者隐藏小红点
        /// </summary>
        public void ShowOrHideRedPoint()
        {
            bool _canGetReward = HKSingletonMonoBehaviour<HKRankSevenNetData>.GetInstance().CanGetRewardByRankType(m_serverOpenRank.id);
            m_redPointSprite.gameObject.SetActive(_canGetReward);
        }
    }
}
