/*
 * Links the material-instance screen to the network. Two senders issue codes 109601 and 109602
 * with an activity id and a difficulty, and three static handlers take the parsed replies. Full
 * and single-record data go to the data manager singleton. The instance window, when found,
 * refreshes its enter count or sweep state. Sweep rewards become items shown in the get-item
 * window.
 */
using System.Collections.Generic;
using GameCoreLib;

public class HKRequestCommonMaterialInstanceManager
{
    static public void RequestEnter(int _activityId,int _diff)
    {
        HKRequestManager.getInstance().SendParams(109601, _activityId,_diff);
    }

    static public void ReqestSaodang(int _activityId, int _diff)
    {
        HKRequestManager.getInstance().SendParams(109602, _activityId, _diff);
    }
    /// <summary>
    /// 获取数据
    /// </summary>
    /// <param name="_dic"></param>
    static public void SetData(Dictionary<int, HKCommonMaterialInstanceServerModel> _dic)
    {
        HKSingletonMonoBehaviour<HKCommonMaterialInstanceDataManager>.GetInstance().SetData(_dic);
    }
    /// <summary>
    /// 刷新数据
    /// </summary>
    /// <param name="_model"></param>
    static public void ChangeData(HKCommonMaterialInstanceServerModel _model)
    {
        HKSingletonMonoBehaviour<HKCommonMaterialInstanceDataManager>.GetInstance().ChangeData(_model);
        HKUICommonMaterialInstanceWindow win = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKUICommonMaterialInstanceWindow>(HKUIDefine.WindowType.CommonMaterialInstance);
        if (null != win)
        {
            win.SetEnterNum();
        }
    }
    /// <summary>
    /// 扫荡返回
    /// </summary>
    /// <param name="_list">物品列表</param>
    /// <param name="_gold">金币数</param>
    /// <param name="_exp">经验数</param>
    /// <param name="_diamond">钻石数</param>
    static public void SaodangBack(List<HKParseItemModel> _list,int _gold, int _exp,int _diamond)
    {
        // Returns before anything opens when the instance screen is closed, so sweep rewards
        // arriving after it closes are neither shown nor reflected in the window.
        if(!HKSingletonMonoBehaviour<HKUIManager>.GetInstance().IsOpen(HKUIDefine.WindowType.CommonMaterialInstance))
        {
            return;
        }
        //显示窗口
        if(_gold>0)
        {
            // Totals are appended to the caller's list after the items, in gold, experience,
            // diamond order. For example, gold 500, exp 0 and diamond 20 add 1311×500, then
            // 1312×20.
            _list.Add(new HKParseItemModel(1311,_gold));
        }
        if(_exp>0)
        {
            _list.Add(new HKParseItemModel(1318, _exp));
        }
        if(_diamond>0)
        {
            _list.Add(new HKParseItemModel(1312, _diamond));
        }

        CommonTools.OpenGetItemWindow(_list);

        HKUICommonMaterialInstanceWindow win = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKUICommonMaterialInstanceWindow>(HKUIDefine.WindowType.CommonMaterialInstance);
        if (null != win)
        {
            win.SetSaodang();
        }


    }


}
