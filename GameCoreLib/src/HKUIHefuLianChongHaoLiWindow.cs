/*
 * Shows the LianChong reward window. It has a ticking countdown and qualifying-day count on the
 * left, every table row but the last in itemRights, the last row in itemDown, and a 3D model with
 * a background effect taken from the first row. SetData rebuilds all of it, while SetReceiveBack
 * refreshes the rows without rebuilding the model. The countdown runs through InvokeRepeating,
 * which CloseTimer cancels.
 */
using System.Collections.Generic;
using UnityEngine;
using GameCoreLib;


[HKUITypeDefineAttribute(WindowType = HKUIDefine.WindowType.HefuLianChongHaoLiWindow, LayerType = WindowLayerType.ModalWindow)]
public class HKUIHefuLianChongHaoLiWindow : HKUIWindowBase {
    public UILabel labelCountDown;
    public UILabel labelLianXuNum;
    public HKUIHefuLianChongHaoLiItem[] itemRights;
    public HKUIHefuLianChongHaoLiItem itemDown;
    public HKUINativeComponent show3dModel;
    public ParticleSystem effectBG;
    private int countDown;

    public override void OnClose() {
        base.OnClose();
        // Stops the repeating UpdatePassTime call so it does not keep firing after the window
        // closes.
        CloseTimer();
    }

    public void SetData(bool _receiveBack = false) {
        var allData = HKSingletonMonoBehaviour<HKHefuDataManager>.GetInstance().GetListByType();
        SetLeftData();
        SetRightData(allData);
        SetDownData(allData[allData.Count - 1]);
        // After a claim only item states change, so the model set up from the first row is kept.
        if (!_receiveBack)
        {
            SetContentData(allData[0]);
        }
        
    }

    public void SetLeftData() {
        // Takes a one-time snapshot of the remaining seconds; UpdatePassTime then counts this
        // local copy down on its own, once per second.
        countDown = HKSingletonMonoBehaviour<HKHefuDataManager>.GetInstance().GetLastSecond();
        labelCountDown.text = CommonTools.GetDayHourMinuteBySecond(countDown);
        var _currDayIsAlreadyReceived = false;
        var day = HKSingletonMonoBehaviour<HKHefuDataManager>.GetInstance().GetLianXuNum(out _currDayIsAlreadyReceived);
        labelLianXuNum.text = string.Format("For [{1}]{0}[-] day(s)", day, HKFontColorDefine.H_1ECD9B, HKFontColorDefine.H_99ADE5);
        // Cancels any earlier repeating call first, so calling SetData again does not leave two
        // timers each decrementing countDown every second.
        CloseTimer();
        InvokeRepeating("UpdatePassTime", 0f, 1f);

    }

    public void SetRightData(List<table_recharge_lianxu_hefu> _list) {
        bool isShow = false;
        for (int i = 0; i < itemRights.Length; i++) {
            // Slots show rows 0 to Count-2, because the last row belongs to itemDown. Example: 4
            // rows and 5 slots show slots 0 to 2 with rows 0 to 2.
            isShow = _list.Count - 1 > i;
            itemRights[i].gameObject.SetActive(isShow);
            if (isShow) {
                itemRights[i].SetData(_list[i]);
            }
        }
    }

    public void SetDownData(table_recharge_lianxu_hefu _data) {
        itemDown.SetData(_data);
    }

    //设置模型数据
    private void SetContentData(table_recharge_lianxu_hefu _data)
    {
        // ui_postion, ui_scale and ui_angle all pass through ParseStrForOcc; position and angle
        // are split on '#', and scale is parsed with the invariant culture.
        var posV3 = CommonTools.parseParamVector3(CommonTools.ParseStrForOcc(_data.ui_postion), '#');
        var go = CommonTools.GetRoleModelOrModelObj(_data.avatar);
        if (null != go)
        {
            show3dModel.SetNativeModel(go, NativeModelType.RoleModel, o => Destroy(o))
                    .SetLocalScale(float.Parse(CommonTools.ParseStrForOcc(_data.ui_scale), System.Globalization.CultureInfo.InvariantCulture))
                    .SetLocalPos(posV3)
                    .SetLocalEulerAngles(CommonTools.parseParamVector3(CommonTools.ParseStrForOcc(_data.ui_angle), '#'))
                    .SetDrag(false);
        }
        // Keeps the background effect's x and y and sets its z to the model's z plus 500.
        effectBG.transform.localPosition = new Vector3(effectBG.transform.localPosition.x, effectBG.transform.localPosition.y, posV3.z + 500.0f);
    }

    public void SetReceiveBack(int _id) {
        SetData(true);
    }

    public void RechargeBack() {
        SetData();
    }

    void UpdatePassTime() {
        if (countDown <= 0) {
            labelCountDown.text = CommonTools.GetDayHourMinuteBySecond(0);
            CloseTimer();
        }
        else {
            labelCountDown.text = CommonTools.GetDayHourMinuteBySecond(countDown);
            countDown--;
        }
    }

    void CloseTimer() {
        this.CancelInvoke("UpdatePassTime");
    }
}
