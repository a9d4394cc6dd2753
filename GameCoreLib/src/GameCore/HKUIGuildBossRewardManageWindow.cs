/*
 * Modal window where the reward manager assigns the first three places for one reward item among
 * its applicants. SetItemId fixes the item and issues the applicant request. SetData then builds
 * one pooled row per applicant, and ChangeReceiveNumBack patches receive places from a later
 * reply; both discard data for any other item id. Row clicks come back through
 * OnChangeReceiveNumClick, which clamps the place and sends a request, and through OnFenpeiClick,
 * which tracks the selected row and the open distribute tween. OnOpen and OnClose reset that tween
 * state between uses.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;
using System;

namespace GameCore
{
    [GameCoreLib.HKUITypeDefine(WindowType = HKUIDefine.WindowType.GuildBossRewardManageWindow, LayerType = GameCoreLib.WindowLayerType.ModalWindow)]
    public class HKUIGuildBossRewardManageWindow : HKUIWindowBase
    {

        public UIButton btnClose;
        public GameObject closeObj;
        public HKUIItem itemReward;
        public UILabel labelItemApply;
        public UILabel labelDes;
        public UITable table;
        public UISlider m_slider;
        public GameObject itemPrefab;
        /// <summary>
        /// Pool of row instances, grown but never shrunk by SetData; rows past the current list are
        /// hidden rather than destroyed.
        /// </summary>
        private List<HKUIGuildBossRewardManageItem> itemList = new List<HKUIGuildBossRewardManageItem>();
        private HKUIGuildBossRewardManageItem currItem;
        public UILabel labelNoGetMsg;
        public UIButton btnTop;

        private int currItemId;
        private UIPlayTween currPlayTween;
        /// <summary>
        /// True when the same distribute button has been clicked an even number of times in a row
        /// since it became current.
        /// </summary>
        private bool doubleClick;
        /// <summary>
        /// Applicant count from the last SetData, used as the upper limit for a receive place.
        /// </summary>
        private int currApplyNum;
        void Awake()
        {
            UIEventListener.Get(btnClose.gameObject).onClick += OnCloseWin;
            UIEventListener.Get(closeObj).onClick += OnCloseWin;
            EventDelegate.Add(btnTop.onClick, OnBtnClick);
        }
        void OnCloseWin(GameObject _go)
        {
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.GuildBossRewardManageWindow, true);
        }
        void OnBtnClick()
        {
            UIButton btn = UIButton.current;
            if (btn == btnTop)
            {
                // Setting the slider to 0 is how the top button returns the list to its start.
                m_slider.value = 0;
            }
        }
        public override void OnOpen()
        {
            base.OnOpen();
            CommonTools.SetActive(labelNoGetMsg, false);
            currItem = null;
            // Opening clears the tween state left by the last session and restores the half-second
            // durations that OnClose zeroed.
            ResetPlayTween(false);

            string add1 = CommonTools.ConvertAddValue(HKGameParam.guild_boss_reward_rank_1);
            string add2 = CommonTools.ConvertAddValue(HKGameParam.guild_boss_reward_rank_2);
            string add3 = CommonTools.ConvertAddValue(HKGameParam.guild_boss_reward_rank_3);
            
            labelDes.text = string.Format("[{3}]No. [{4}]1[-] in position can receive [{5}]{0}[-] rewards, No. [{4}]2[-] in position can receive [{5}]{1}[-] rewards, No. [{4}]3[-] in position can receive [{5}]{2}[-] rewards.", 
                add1, add2, add3, HKFontColorDefine.H_99ADE5, HKFontColorDefine.H_C7E9EF, HKFontColorDefine.H_1ECD9B);
        }
        public override void OnClose()
        {
            base.OnClose();
            currItem = null;
            ResetPlayTween(true);

        }
        public void SetItemId(int _itemId, int _itemNum, int _currApplyNum)
        {
            currItemId = _itemId;
            itemReward.SetData(currItemId, CommonTools.HKUIItemType.ShowItemInfomation, HKUIDefine.WindowType.GuildBossRewardManageWindow)
                .SetItemCountAlone(_itemNum, false);
            labelItemApply.text = string.Format("{0} [{4}]* {1}    [{3}]No. of applicants: [{4}]{2}", CommonTools.GetItemColorName(_itemId), _itemNum, _currApplyNum, HKFontColorDefine.H_99ADE5, HKFontColorDefine.H_C7E9EF);
            HKRequestGuildBossManager.RequestGuildManageBossOpenWin(currItemId);
        }
        public void SetData(int _itemId, List<HKUIGuildBossRewardManageItemModel> _list)
        {
            // Replies for an item other than the one last set in SetItemId are dropped, so a late
            // reply cannot overwrite the current item's list.
            if (currItemId != _itemId)
            {
                return;
            }
            CommonTools.SetActive(labelNoGetMsg, _list.Count == 0);
            currApplyNum = _list.Count;
            if (_list.Count > 1)
            {
                // Ascending by receiveNum, so unassigned applicants (0) come before places 1 to 3.
                _list = _list.OrderBy(l => l.receiveNum).ToList();
            }
            for (int i = 0, imax = _list.Count; i < imax; i++)
            {
                var item = _list[i];
                HKUIGuildBossRewardManageItem itemOj = null;
                // Reuses pooled row i when it exists; otherwise it instantiates a row under the
                // table and subscribes the window to its two events once, at creation.
                if (itemList.Count > i)
                {
                    itemOj = itemList[i];
                }
                else
                {
                    GameObject go = GameObject.Instantiate(itemPrefab);
                    itemOj = go.GetComponent<HKUIGuildBossRewardManageItem>();
                    itemOj.transform.parent = table.transform;
                    itemOj.transform.localPosition = Vector3.zero;
                    itemOj.transform.localScale = Vector3.one;

                    itemOj.OnChangeReceiveNumClick += OnChangeReceiveNumClick;
                    itemOj.OnFenpeiClick += OnFenpeiClick;

                    itemList.Add(itemOj);
                }

                itemOj.gameObject.SetActive(true);
                itemOj.name = i.ToString();
                itemOj.SetData(item);
            }
            if (itemList.Count > _list.Count)
            {
                for (int i = _list.Count, imax = itemList.Count; i < imax; i++)
                {
                    itemList[i].gameObject.SetActive(false);
                }
            }

            table.Reposition();

            m_slider.value = 0;
        }
        void OnFenpeiClick(HKUIGuildBossRewardManageItem item)
        {
            // Non-managers get a message and nothing else changes.
            if (!HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().IsGuildBossRewardManager())
            {
                HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg("Only leader has the authority to distribute awards", GameCoreLib.HKMessageTipsType.Message);
                return;
            }
            if (currItem != null)
            {
                currItem.ChangeSelect(false);
            }
            // Clicking the selected row again clears the selection, and clicking another row moves
            // it there. The old row is unhighlighted first in both cases.
            if (currItem == null || currItem.currModel.id != item.currModel.id)
            {
                currItem = item;
                currItem.ChangeSelect(true);
            }
            else
            {
                currItem = null;
            }

            var playTween = item.btnFenpei.GetComponent<UIPlayTween>();
            // Example: clicking A sets current to A with doubleClick false, and clicking A again
            // flips it to true. Clicking B then reverses A's tween only if doubleClick is false,
            // resets the flag and makes B current.
            if (currPlayTween == null)//初始状态
            {
                doubleClick = false;
                currPlayTween = playTween;
            }
            else
            {
                if (currPlayTween == playTween)
                {
                    doubleClick = !doubleClick;
                }
                else if (currPlayTween != playTween)
                {
                    if (!doubleClick)
                    {
                        currPlayTween.Play(false);
                    }
                    doubleClick = false;
                }
                 currPlayTween = playTween;
            }


        }
        /// <summary>
        /// With isOnDisable true (close), the current tween's scale and color snap back to the
        /// start with zero duration, unless doubleClick is set. With false (open), the target is
        /// hidden, the 0.5 s durations are restored and the tween is forgotten. Both expect the
        /// tween target to carry TweenScale and TweenColor.
        /// </summary>
        public void ResetPlayTween(bool isOnDisable)
        {
            if (isOnDisable)
            {
                if (currPlayTween != null && !doubleClick)
                {
                    currPlayTween.tweenTarget.GetComponent<TweenScale>().duration = 0;
                    currPlayTween.tweenTarget.GetComponent<TweenScale>().ResetToBeginning();
                    currPlayTween.tweenTarget.GetComponent<TweenColor>().duration = 0;
                    currPlayTween.tweenTarget.GetComponent<TweenColor>().ResetToBeginning();
                }

            }
            else
            {
                if (currPlayTween != null)
                {
                    currPlayTween.tweenTarget.SetActive(false);
                    currPlayTween.tweenTarget.GetComponent<TweenScale>().duration = 0.5f;
                    currPlayTween.tweenTarget.GetComponent<TweenColor>().duration = 0.5f;
                    currPlayTween = null;
                    doubleClick = false;
                }
            }
        }
        void OnChangeReceiveNumClick(HKUIGuildBossRewardManageItem _item, int _receiveNum)
        {
            var model = _item.currModel;
            // Example: with 2 applicants, the third-place button asks for 3, which is clamped to
            // 2. If the row already has 2, no request is sent.
            if (_receiveNum > currApplyNum)
            {
                _receiveNum = currApplyNum;
            }
            if (model.receiveNum == _receiveNum)
            {
                return;
            }

            HKRequestGuildBossManager.RequestGuildManageBossreceive(currItemId, model.id, _receiveNum);
        }
        public void ChangeReceiveNumBack(int _itemId, Dictionary<int, int> _dic)
        {
            if (currItemId != _itemId)
            {
                return;
            }
            for (int i = 0; i < itemList.Count; i++)
            {
                var item = itemList[i];
                // Hidden pooled rows are skipped, and rows whose id is absent from the reply keep
                // their current place.
                if (!item.gameObject.activeInHierarchy)
                {
                    continue;
                }
                var model = item.currModel;
                if (!_dic.ContainsKey(model.id))
                {
                    continue;
                }
                model.receiveNum = _dic[model.id];
                item.SetState(model);
            }
        }

    }

}
