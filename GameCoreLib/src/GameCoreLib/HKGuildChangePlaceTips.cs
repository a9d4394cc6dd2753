/*
 * Lists the positions that a guild member can be moved to and sends a position change for the one
 * chosen. SetData counts members per position, then reuses or creates one HKGuildChangePlaceItem
 * row for each position on offer, hides any extra rows and repositions the table. Rows are pooled
 * in itemList and reused by index across calls. On confirm, the first active checked row decides
 * the position. An unchanged pick closes the panel, and a request is sent only if
 * HKGuildNetData.IsGuildChangePlace accepts it.
 */
using System.Collections.Generic;
using UnityEngine;

namespace GameCoreLib
{
    public class HKGuildChangePlaceTips : MonoBehaviour
    {
        public GameObject closeObj;
        public GameObject closeBGObj;

        public UITable table;

        public GameObject itemObj;

        public UIButton btnConfirm;

        private Dictionary<int, int> placeNumDic = new Dictionary<int, int>();
        private List<HKGuildChangePlaceItem> itemList = new List<HKGuildChangePlaceItem>();

        /// <summary>
        /// The member being edited, set by SetData; confirm reads its id and place, so SetData must
        /// run first.
        /// </summary>
        private GuildManageItemModel currModel;

        private void Start()
        {
            EventDelegate.Add(btnConfirm.onClick, OnBtnClick);
            UIEventListener.Get(closeObj).onClick += OnCloseClick;
            UIEventListener.Get(closeBGObj).onClick += OnCloseClick;
        }

        private void OnBtnClick()
        {
            UIButton button = UIButton.current;
            if (button == btnConfirm)
            {
                int place = GetPlaceSelected();
                // A result of 0 means either position 0 or nothing selected. It is refused only
                // when the stored own place is not 0, because position 0 is only listed when that
                // place is 0.
                if (place == 0 && HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().place != 0)
                {
                    HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg("Select a position", 0);
                    return;
                }
                // Picking the member's current position closes the panel without a request.
                if (place == currModel.place)
                {
                    this.gameObject.SetActive(false);
                    return;
                }
                if (HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().IsGuildChangePlace(currModel.id, place, true))
                {
                    HKRequestManager.getInstance().GuildPlaceChange(currModel.id, place);
                }
            }
        }

        private void OnCloseClick(GameObject go)
        {
            this.gameObject.SetActive(false);
        }

        private void ClearItemSelect()
        {
            for(int i = 0; i < itemList.Count; i++)
            {
                itemList[i].toggle.value = false;
            }
        }


        public void SetData(List<GuildManageItemModel> guildItemModelList, GuildManageItemModel _model)
        {
            currModel = _model;
            SetPlaceNum(guildItemModelList);
            int count = 0;
            int max = HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().places.Length;
            // Rows start one past the stored own place, so only higher-numbered positions are
            // offered. For example, with five places and own place 1, leaderPlace is 2 and the
            // rows are positions 2, 3 and 4. An own place of 0 lists every position from 0.
            int leaderPlace = HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().place + 1;
            if (HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().place == 0) leaderPlace = 0;
            for (int i = 0; i < max - leaderPlace;i++)
            {
                HKGuildChangePlaceItem gitem;

                if (itemList.Count > i)
                {
                    gitem = itemList[i];
                }
                else
                {
                    GameObject go = GameObject.Instantiate<GameObject>(itemObj);
                    gitem = go.GetComponent<HKGuildChangePlaceItem>();
                    // New rows go under the table with position and scale reset, so the layout
                    // comes from table.Reposition.
                    gitem.transform.parent = table.transform;
                    gitem.transform.localPosition = Vector3.zero;
                    gitem.transform.localScale = Vector3.one;
                    itemList.Add(gitem);
                }
                gitem.gameObject.SetActive(true);
                // Rows are named by list index, not by position.
                gitem.name = i.ToString();
                // Positions with no counted members show 0.
                count = placeNumDic.ContainsKey(i + leaderPlace) ? placeNumDic[i + leaderPlace] : 0;
                gitem.SetData(i + leaderPlace, count, _model.place);
            }
            this.gameObject.SetActive(true);

            // Extra rows left over from a longer earlier list are hidden, and GetPlaceSelected
            // skips inactive rows, so their old toggle values don't count.
            if (itemList.Count > max - leaderPlace)
            {
                for(int i =max - leaderPlace; i < itemList.Count; i++)
                {
                    itemList[i].gameObject.SetActive(false);
                }
            }

            table.Reposition();
        }



        private void SetPlaceNum(List<GuildManageItemModel> guildItemModelList)
        {
            // The counts are rebuilt on every call. An empty list leaves them empty, so every row
            // shows 0.
            placeNumDic.Clear();
            if (guildItemModelList.Count == 0)
            {
                return;
            }
            if(HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().place == 0)
            {
                // Position 0 is seeded with 1 only when the stored own place is 0. The loop skips
                // the entry whose id equals HKSpriteManager.heroId, so that entry is never counted
                // there.
                placeNumDic.Add(HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().place, 1);
            }
            for (int i = 0,max= guildItemModelList.Count; i < max; i++)
            {
                GuildManageItemModel model = guildItemModelList[i];
                if(model.id == HKSpriteManager.heroId)
                {
                    continue;
                }
                //只有比自己的群位区域小的
                if (model.place > HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().place)
                {
                    if (!placeNumDic.ContainsKey(model.place))
                    {
                        placeNumDic.Add(model.place, 0);
                    }
                    placeNumDic[model.place]++;
                }

            }
        }

        private int GetPlaceSelected()
        {
            for(int i = 0, max = itemList.Count; i < max; i++)
            {
                HKGuildChangePlaceItem item = itemList[i];
                if (item.gameObject.activeInHierarchy && item.GetIsSelected())
                {
                    return item.currPlace;
                }
            }
            return 0;
        }
    }
}
