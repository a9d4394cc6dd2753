/*
 * Fills one achievement row from an HKAchieveDataItem and sends a reward request when its button
 * is clicked. SetData copies the name, icon, description, bound-diamond reward and completion time
 * into the labels. It then lets SetAchieveShowState choose, from the item's State, which of the
 * button, effect and received flag are shown. The click handler is registered once in Start and
 * reads whatever data the last SetData call stored.
 */
using System;
using UnityEngine;
using XLua;


[Hotfix]
public class HKUIAchieveItem : MonoBehaviour
{

    public UILabel achieveName;
    public UISprite achieveIcon;
    public UILabel achieveDes;
    public UILabel achieveCompleteTime;
    public UIButton receiveBtn;
    public HKUIParticleComponent receiveFxHolder;
    public UILabel receivedFlag;
    //钻石数量
    public UILabel diamondNum;

    private string fxPath = "FX/UI/FX_UI_ZB_Shaoguang_Chang";

    /// <summary>
    /// Set by SetData; the click handler reads its AchieveId for the reward request.
    /// </summary>
    private HKAchieveDataItem data;


    public void Start()
    {
        EventDelegate.Add(receiveBtn.onClick,EventClick_ReceiveReward);
    }

    public void SetData(HKAchieveDataItem _itemData)
    {
        data = _itemData;
        achieveName.text = data.Data.name_i18n;
        if(!string.IsNullOrEmpty(data.Data.icon))
        {
            HKIconManager.SetImage(achieveIcon,HKAtlasDefine.Achieve_ICON_ARR,data.Data.icon);
        }
        achieveDes.text = GetAchieveDes(data);
        diamondNum.text = data.Data.reward_diamond_bind.ToString();
        achieveCompleteTime.text = data.CompleteTime;
        SetAchieveShowState();
    }

    /// <summary>
    /// UnComplete shows the effect and an enabled button, and Complete shows only the received
    /// flag. InPorgressing shows the button disabled with no effect. Any other State leaves the
    /// widgets as an earlier call set them.
    /// </summary>
    private void SetAchieveShowState()
    {
        if (data.State == HKAchieveDataItem.AchieveState.UnComplete)
        {
            receiveFxHolder.ShowEffect(fxPath, true);
            receiveBtn.gameObject.SetActive(true);
            receivedFlag.gameObject.SetActive(false);
            CommonTools.SetBtnState(receiveBtn,true);
        }
        else if (data.State == HKAchieveDataItem.AchieveState.Complete)
        {
            receiveFxHolder.ShowEffect(fxPath, false);
            receiveBtn.gameObject.SetActive(false);
            receivedFlag.gameObject.SetActive(true);
        }
        else if(data.State == HKAchieveDataItem.AchieveState.InPorgressing)
        {
            receiveFxHolder.ShowEffect(fxPath, false);
            receiveBtn.gameObject.SetActive(true);
            receivedFlag.gameObject.SetActive(false);
            CommonTools.SetBtnState(receiveBtn,false);
        }
    }

    private string GetAchieveDes(HKAchieveDataItem _itemData)
    {
        string targetStr = string.Empty;
        // When show_speed is 0, only the description is shown. Otherwise "(progress/max)" is
        // appended inside an NGUI color tag, with the second tag used while Progress is below the
        // maximum. For example, Progress 3 against a maximum of 10 gives the description followed
        // by "(3/10)" in the below-maximum color.
        if (_itemData.Data.show_speed == 0)
        {
            targetStr = _itemData.Data.description_i18n;
        }
        else
        {
            long currComplete = _itemData.Progress;
            int maxValue = GetMaxValue(_itemData);
            string formatStr = "{0}[28e299]({1}/{2})[-]";
            if(currComplete < maxValue)
            {

                formatStr = "{0}[ff5656]({1}/{2})[-]";

            }
            targetStr = string.Format(formatStr, _itemData.Data.description_i18n, currComplete, maxValue);
        }
        return targetStr;
    }

    private int GetMaxValue(HKAchieveDataItem _itemData)
    {
        int maxValue = 0;
        if (_itemData.Data.show_speed != 0)
        {
            // The maximum is the first field of condition_value split on
            // GameDefine.SharpSign_char, so a first field of 10 gives 10. int.Parse throws if that
            // field is not an integer.
            string[] tempArr = _itemData.Data.condition_value.Split(GameDefine.SharpSign_char);
            if (tempArr.Length >= 1)
            {
                maxValue = int.Parse(tempArr[0]);
            }
        }
        return maxValue;
    }

    
    private void EventClick_ReceiveReward()
    {
        UIButton sourceButton = UIButton.current;
        // UIButton.current is the button that raised this click, so the request is sent only for
        // receiveBtn.
        if (sourceButton == receiveBtn)
        {
            HKDebug.Log("领取按钮点击响应， 要领取的成就id为" + data.AchieveId,"g");
            HKRequestManager.getInstance().RequestAchieveReward(data.AchieveId);
        }

    }
}
