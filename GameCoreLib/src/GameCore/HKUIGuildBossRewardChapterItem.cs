/*
 * List cell and its model for picking a chapter. The model carries the selected flag, so selection
 * survives cells being reused for other rows, and the cell redraws its label color and highlight
 * sprite from that flag.
 */
using UnityEngine;
namespace GameCore
{
    public class HKUIGuildBossRewardChapterItem : BaseListItem
    {
        public UILabel labelChapter;
        public UISprite spriteSelected;

        private HKUIGuildBossRewardChapterModel currModel;
        public override void OnSetItemData(int index, object obj)
        {
            // A null row hides the cell and drops the model, so GetCurrData returns null for it.
            gameObject.SetActive(obj != null);
            if (obj == null)
            {
                currModel = null;
                return;
            }
            InitWityItem(obj as HKUIGuildBossRewardChapterModel);
            base.OnSetItemData(index, obj);
        }

        public void InitWityItem(HKUIGuildBossRewardChapterModel _model)
        {
            currModel = _model;
            ChangeSelect(currModel.isSelected);
        }
        public void ChangeSelect(bool b)
        {
            // Writes the flag back to the shared model before redrawing, so a later rebinding
            // through InitWityItem restores the same state.
            currModel.isSelected = b;
            labelChapter.text = string.Format("[{1}]Chapter {0}", CommonTools.GetMaxNumByNum(currModel.data.chapter_id), b ? HKFontColorDefine.H_C7E9EF : HKFontColorDefine.H_99ADE5);
            CommonTools.SetActive(spriteSelected, b);
        }
        public HKUIGuildBossRewardChapterModel GetCurrData()
        {
            return currModel;
        }
        void OnClick()
        {
            if (onItemClick != null)
            {
                onItemClick(this);
            }

        }
    }
    public class HKUIGuildBossRewardChapterModel
    {
        public table_guild_boss_config data;
        public bool isSelected;

        public HKUIGuildBossRewardChapterModel(table_guild_boss_config _data)
        {
            this.data = _data;
        }
    }
}
