/*
 * Drives the game notice popup: a left menu with one entry per notice type and a right table
 * showing that type's notices. Open reads the saved red-dot state and the do-not-show toggle, then
 * requests the notices. The reply fills the left menu and selects its first entry, which fills the
 * right side. Opened entries record their newest notice id in dicRed, and Close writes dicRed and
 * the toggle back to storage before running the optional close action.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Linq;

public class HKUIGameNoticeTip : MonoBehaviour
{
    public UIButton btnClose;
    public GameObject closeObj;
    public AdvenceListContent m_wrapLeft;
    public UITable table;
    public UISlider slider;
    public GameObject[] itemTypesObj;
    /// <summary>
    /// Pool of right-side item objects keyed by show_type. Items are reused across type switches
    /// and are only hidden here, not destroyed.
    /// </summary>
    private Dictionary<int, List<HKUIGameNoticeItemBase>> dic = new Dictionary<int, List<HKUIGameNoticeItemBase>>();
    private HKUIGameNoticeTypeItem currItemLeft = null;
    /// <summary>
    /// Maps type_id to the highest notice id the player has opened, and decides which menu entries
    /// show a red dot.
    /// </summary>
    private Dictionary<int, int> dicRed = new Dictionary<int, int>();
    public UIToggle toggleNoShowTip;
    private Action closeAction;
    private Dictionary<int, List<HKUIGameNoticeTypeModel>> listModel;

    public void Awake()
    {
        UIEventListener.Get(closeObj).onClick += CloseWin;
        UIEventListener.Get(btnClose.gameObject).onClick += CloseWin;
        m_wrapLeft.onItemClick += OnLeftItemClick;
    }

    public void Open()
    {
        this.gameObject.SetActive(true);
        dicRed = HKLoginDefine.GetGameNoticeTipRedDic();//获取到游戏公告按钮的红点（如果有修改信息需要更新到缓存）
        SetToggleNoShowTipOnOpen();//设置是否自动弹公告
        this.RequestServer();
    }

    private void RequestServer()
    {
        HKSingletonMonoBehaviour<HKGameNoticeManager>.GetInstance().LoadGameNoticeInfo((_isSuccess, serverBackInfo) =>
        {
            // A null reply leaves the window open without data. An empty grouping closes the
            // window and shows a message instead.
            if (serverBackInfo == null)
            {
                return;
            }

            if (serverBackInfo.dic == null || serverBackInfo.dic.Count <= 0)
            {
                Close();
                HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg("Unable to access notice, please try again later", 0);
                return;
            }
            this.listModel = serverBackInfo.dic;

            SetLeftData(); //初始化游戏公告左边的菜单
            // The waiting window is closed only on this path, after the menu has been filled.
            HKSingletonMonoBehaviour<HKWaittingWindowTools>.GetInstance().closeWaittingWindow();
        });
    }

    public void SetAction(Action _action)
    {
        this.closeAction = _action;
    }

    public void Close()
    {
        // Clearing currItemLeft lets the next Open select the first entry again. Otherwise
        // OnLeftItemClick would return early when that entry is the same object.
        if (currItemLeft != null)
        {
            currItemLeft.ChangeSelect(false);
            currItemLeft = null;
        }

        OnToggleChange();
        SetRedDicOnCloseWin();//红点
        this.gameObject.SetActive(false);
        if (this.closeAction != null)
        {
            this.closeAction();
        }
    }

    private void CloseWin(GameObject go)
    {
        Close();
    }

    private void SetToggleNoShowTipOnOpen()
    {
        toggleNoShowTip.value = !HKLoginDefine.AutoOpenGameNoticeTip();
    }

    //切换接收值
    private void OnToggleChange()
    {
        // A ticked toggle means do not show automatically, so today's long date is stored under
        // GameNoticeTip. An unticked toggle removes the key.
        if (!toggleNoShowTip.value)
        {
            if (HKPlayerPrefs.HasKey("GameNoticeTip"))
            {
                HKPlayerPrefs.DeleteKey("GameNoticeTip");
            }
            return;
        }
        HKPlayerPrefs.SetString("GameNoticeTip", DateTime.Now.ToLongDateString());
    }

    private void SetLeftData()
    {
        List<HKUIGameNoticeTypeModel> list = new List<HKUIGameNoticeTypeModel>();
        foreach (var pair in listModel)
        {
            if (pair.Value.Count > 0)
            {
                HKUIGameNoticeTypeModel model;
                if (pair.Value.Count > 1)
                {
                    // Each menu entry stands for its type by the notice with the highest id. For
                    // ids 2, 7 and 4 it uses 7.
                    model = pair.Value.OrderByDescending(l => l.id).First();
                }
                else
                {
                    model = pair.Value[0];
                }
                model.showRed = GetRedState(model);
                list.Add(model);
            }
        }

        m_wrapLeft.setData(list.ConvertAll((l) => {
                                               return (object) l;
                                               }));
        if (list.Count > 0)
        {
            OnLeftItemClick(m_wrapLeft.GetItem(0));
        }
    }

    private void OnLeftItemClick(BaseListItem _item)
    {
        var tmp = _item as HKUIGameNoticeTypeItem;
        // Clicking the entry that is already selected does nothing, so the right side is not
        // rebuilt.
        if (currItemLeft == tmp)
        {
            return;
        }

        if (currItemLeft != null)
        {
            currItemLeft.ChangeSelect(false);
        }
        currItemLeft = tmp;
        
        currItemLeft.ChangeSelect(true);
        currItemLeft.ChangeShowRed(false);
        ChangeRedDic(currItemLeft.GetCurrData());
        //传递类型id进去    
        SetRightData(currItemLeft.GetCurrData().type_id);
    }

    /// <summary>
    /// 获取公告是否显示红点
    /// </summary>
    /// <param name="_model"></param>
    /// <returns></returns>
    private bool GetRedState(HKUIGameNoticeTypeModel _model)
    {
        // A type never opened, or one whose newest id exceeds the stored one, shows a red dot.
        // With dicRed {1: 3}, a type 1 notice with id 5 is red and one with id 3 is not.
        if (!dicRed.ContainsKey(_model.type_id))
        {
            return true;
        }

        if (_model.id > dicRed[_model.type_id])
        {
            return true;
        }

        return false;
    }

    private void ChangeRedDic(HKUIGameNoticeTypeModel _model)
    {
        if (dicRed.ContainsKey(_model.type_id))
        {
            // Only raises the stored id. After type 1 is opened with newest id 5, dicRed holds {1:
            // 5} until SetRedDicOnCloseWin saves it.
            if (dicRed[_model.type_id] < _model.id)
            {
                dicRed[_model.type_id] = _model.id;
            }
        }
        else
        {
            dicRed.Add(_model.type_id, _model.id);
        }
    }

    private void SetRedDicOnCloseWin()
    {
        HKLoginDefine.SetGameNoticeTipRedStr(dicRed);
    }

    /// <summary>
    /// 获取不同类型公告对应的内容
    /// </summary>
    /// <param name="_typeId"></param>
    private void SetRightData(int _typeId)
    {
        HideAllItems(); 
        if (!this.listModel.ContainsKey(_typeId) || this.listModel[_typeId].Count==0)
        {
            return;
        }

        var tmpList = this.listModel[_typeId];       
        HKUIGameNoticeItemBase tmpItem = null;
        // Per-show_type counters start at -1 and are raised before use, giving each notice its
        // index among earlier notices of the same show_type. Show types 1, 2, 1 get indices 0, 0,
        // 1.
        int countType1 = -1;
        int countType2 = -1;
        int countType3 = -1;
        int countType = 1;
        for (int i = 0; i < tmpList.Count; ++i)
        {
            HKUIGameNoticeTypeModel model = tmpList[i];
            if (model.show_type == 1)
            {
                countType1++;
                countType = countType1;
            }
            else if (model.show_type == 2)
            {
                countType2++;
                countType = countType2;
            }
            else if (model.show_type == 3)
            {
                countType3++;
                countType = countType3;
            }

            // Reuses a pooled item at that index if one exists; otherwise it instantiates the
            // prefab at itemTypesObj[show_type - 1] and pools it. This means show_type must lie
            // between 1 and the length of itemTypesObj.
            if (GetItemsCountByTypeId(model.show_type) > countType)
            {
                tmpItem = GetItemByTypeId(model.show_type, countType);
            }
            else
            {
                GameObject go = GameObject.Instantiate(itemTypesObj[model.show_type - 1]);
                tmpItem = go.GetComponent<HKUIGameNoticeItemBase>();
                AddItemsByTypeId(model.show_type, tmpItem);
            }
            tmpItem.transform.parent = this.table.transform;
            tmpItem.transform.localPosition = Vector3.zero;
            tmpItem.transform.localScale = Vector3.one;
            tmpItem.gameObject.SetActive(true);            
            tmpItem.name = model.id.ToString();
            tmpItem.SetData(model);//传入类型公告类型数据
        }
        // Lays the active items out again and resets the scroll slider.
        this.table.Reposition();
        this.slider.value = 0;
    }

    private int GetItemsCountByTypeId(int _typeId)
    {
        if (dic.ContainsKey(_typeId))
        {
            return dic[_typeId].Count();
        }
        return 0;
    }

    private HKUIGameNoticeItemBase GetItemByTypeId(int _typeId, int _index)
    {
        return dic[_typeId][_index];
    }

    private void AddItemsByTypeId(int _typeId, HKUIGameNoticeItemBase _item)
    {
        if (!dic.ContainsKey(_typeId))
        {
            dic.Add(_typeId, new List<HKUIGameNoticeItemBase>());
        }
        dic[_typeId].Add(_item);
    }

    private void HideAllItems()
    {
        foreach (var pair in dic)
        {
            for (int i = 0; i < pair.Value.Count; ++i)
            {                
                pair.Value[i].gameObject.SetActive(false);
            }
        }
    }
}
