/*
 * Shows one boss reward tier: its title, a grid of reward icons and a claim button whose state
 * comes from the shared boss reward model in HKKuafuzhanDataManager. SetData loads the table row
 * for this item's type and then refreshes the button. The owning window also calls ChangeBtnState
 * on its own to refresh the button only, without rebuilding the icons.
 */
using UnityEngine;

using System;
using System.Collections.Generic;

public class HKUIKuafuzhanBossRewardItem : MonoBehaviour
{
    // Inspector等源工具使用的字段，勿删。
    public HKKuafuzhanDefine.BossRewardType type;
    public UIButton btnReceive;
    public GameObject receivedObj;
    public UILabel labelTitle;
    public UIGrid grid;
    public GameObject rewardItemPrefab;

    List<HKUIItem> itemList = new List<HKUIItem>();

    private void Awake()
    {
        EventDelegate.Add( btnReceive.onClick , OnBtnClick );
    }
    private void OnBtnClick()//请求领取宝箱
    {
        HKRequestKuafuzhanManager.RequestBossRewardReceive(type);
    }
    public void SetData()
    {
        // The enum value of type is used directly as the table row id, so each configured tier
        // needs a matching row in the table.
        table_bjzc_boss_reward data = DataBaseManager<HKbjzcBossRewardDataManager , table_bjzc_boss_reward>.GetInstance().GetDataById( (int)type );
        labelTitle.text = data.des_i18n;
        SetRewardItems( data.rewards );
        ChangeBtnState();
    }
    private void SetRewardItems( string _str )
    {
        List<HKParseItemModel> _strList = CommonTools.ParseItemConfig( _str );
        for (int i = 0; i < _strList.Count; i++)
        {
            HKParseItemModel model = _strList[i];
            HKUIItem item;
            // Reward icons are pooled: existing slots are reused by index and new ones are
            // instantiated only when the parsed list is longer than the pool.
            if( itemList.Count > i )
            {
                item = itemList[ i ];
            }
            else//不够，则实例化
            {
                GameObject obj = GameObject.Instantiate( rewardItemPrefab ) as GameObject;
                item = obj.GetComponent<HKUIItem>();
                item.transform.parent = grid.transform;
                item.transform.localPosition = Vector3.zero;
                item.transform.localScale = Vector3.one;
                itemList.Add( item );
            }
            item.gameObject.SetActive( true );
            item.SetData( model.itemId, CommonTools.HKUIItemType.ShowItemInfomation, HKUIDefine.WindowType.KuafuzhanBossRewardWindow).SetItemCountAlone( model.num );
        }
        // Leftover slots are hidden rather than destroyed. For example, with 5 pooled icons and 3
        // parsed rewards, slots 3 and 4 are deactivated.
        if( itemList.Count > _strList.Count )
        {
            for (int i = _strList.Count, _length = itemList.Count ; i < _length; i++)
            {
                itemList[i].gameObject.SetActive( false );
            }
        }
        // Reposition runs after the activation changes so the grid lays out only the visible
        // icons.
        grid.Reposition();
    }
    /// <summary>
    /// 显示领取按钮
    /// </summary>
    public void ChangeBtnState()//更改按钮状态
    {
        // A claimed tier shows the received marker instead of the button. An unclaimed tier keeps
        // the button, which is active and tipped only when the server's reached tier equals this
        // one.
        bool isReceived = HKSingletonMonoBehaviour<HKKuafuzhanDataManager>.GetInstance().bossRewardServerModel.IsReceived( type );
        receivedObj.SetActive( isReceived );
        btnReceive.gameObject.SetActive( !isReceived );
        if( !isReceived )
        {
            bool isRed = HKSingletonMonoBehaviour<HKKuafuzhanDataManager>.GetInstance().bossRewardServerModel.IsShowRed( type );
            CommonTools.SetBtnState( btnReceive , isRed );
            btnReceive.GetComponent<HKUIButton>().IsShowTips = isRed;
        }
    }
}
