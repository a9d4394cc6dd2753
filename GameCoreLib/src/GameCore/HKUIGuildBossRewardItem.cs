/*
 * Reward cell for one item, with its model: it shows the item, the applicant count and, once the
 * player has applied, their place in the queue. The apply button is passed to the list's click
 * handler. The list button opens the management window and hands it the item id, amount and
 * applicant count.
 */
using UnityEngine;
namespace GameCore
{
    public class HKUIGuildBossRewardItem : BaseListItem
    {
        public HKUIItem item;
        public UILabel labelLastNum;
        public UIButton btnApply;
        public UIButton btnApplyList;
        public GameObject alreadyApplyObj;
        public UILabel labelApplyNum;
        private HKUIGuildBossRewardModel currModel;
        /// <summary>
        /// Both buttons share one handler, which tells them apart through UIButton.current.
        /// </summary>
        public void Awake()
        {
            EventDelegate.Add(btnApply.onClick, OnBtnClick);
            EventDelegate.Add(btnApplyList.onClick, OnBtnClick);
        }
        public override void OnSetItemData(int index, object obj)
        {
            gameObject.SetActive(obj != null);
            if (obj == null)
            {
                currModel = null;
                return;
            }
            InitWityItem(obj as HKUIGuildBossRewardModel);
            base.OnSetItemData(index, obj);
        }

        public void InitWityItem(HKUIGuildBossRewardModel _model)
        {
            currModel = _model;
            item.SetData(currModel.itemId, CommonTools.HKUIItemType.ShowItemInfomation, HKUIDefine.WindowType.GuildBossWindow)
                .SetItemCountAlone(currModel.itemNum, false);
            labelLastNum.text = currModel.currApplyNum.ToString();
            // myApplyNum doubles as the player's position among applicants. Any positive value
            // hides the apply button and shows the position, while zero shows the button again.
            var haveApply = currModel.myApplyNum > 0;
            alreadyApplyObj.SetActive(haveApply);
            if (haveApply)
            {
                labelApplyNum.text = string.Format("[99ADE5]You are the player No.[C7E9EF]{0}[-] who applied for this item", currModel.myApplyNum);
            }
            btnApply.gameObject.SetActive(!haveApply);
        }
        void OnBtnClick()
        {
            UIButton btn = UIButton.current;
            if (btn == btnApply)
            {
                if (onItemClick != null)
                {
                    onItemClick(this);
                }
            }
            else if (btn == btnApplyList)
            {
                // SetItemId is called only when OpenWindow returns a window, and it also calls
                // RequestGuildManageBossOpenWin for that item.
                var win = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow<HKUIGuildBossRewardManageWindow>(HKUIDefine.WindowType.GuildBossRewardManageWindow, false);
                if (null != win)
                {
                    win.SetItemId(currModel.itemId, currModel.itemNum, currModel.currApplyNum);
                }
            }

        }
        public HKUIGuildBossRewardModel GetCurrData()
        {
            return currModel;
        }
    }
    public class HKUIGuildBossRewardModel
    {
        public int itemId;
        public int itemNum;
        public int currApplyNum;
        public int myApplyNum;
    }
}
