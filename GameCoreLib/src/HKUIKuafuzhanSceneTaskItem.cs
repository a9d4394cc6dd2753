/*
 * Shows one task in the list: a title coloured by completion, a description, an optional clamped
 * progress bar and up to itemRewards.Length reward icons. It also shows a finished marker placed
 * after the description, and a receive marker used only for the boss-refresh task. SetData stores
 * the model, and GetCurrModel returns it to the click handler of the list.
 */
using System.Collections.Generic;
using UnityEngine;

public class HKUIKuafuzhanSceneTaskItem : MonoBehaviour
{
    public UILabel labelTaskName;
    public UILabel labelDes;
    public UISlider sliderProgress;
    public UILabel labelSliderNum;
    public HKUIItem[] itemRewards;

    public GameObject taskOverObj;
    public GameObject canReceiveObj;

    private HKKuafuzhanTaskModelBase currModel;

    


    public void SetData(HKKuafuzhanTaskModelBase _model)
    {
        currModel = _model;

        bool isOver = currModel.IsTaskOver();
        // The format puts the chosen colour code in brackets in front of the title. The colour is
        // one value for finished tasks and another for unfinished ones.
        labelTaskName.text = string.Format("[{1}]{0}", currModel.title, isOver ? HKFontColorDefine.H_1ECD9B : HKFontColorDefine.H_E9E5B9);
        labelDes.text = currModel.des;
        sliderProgress.gameObject.SetActive(_model.showProgress);
        if (_model.showProgress)
        {
            int num = currModel.progressNum;
            // Progress is clamped to the maximum: 7 of 5 shows "5/5" with the slider at 1.0.
            if(currModel.progressNum > currModel.progressMaxNum)
            {
                num = currModel.progressMaxNum;
            }
            sliderProgress.value = (float)num / (float)currModel.progressMaxNum;
            labelSliderNum.text = string.Format("{0}/{1}", num, currModel.progressMaxNum);
        }

        // A non-empty reward string takes precedence; the plain list of item ids is used only when
        // the string is null or empty.
        if(!string.IsNullOrEmpty(currModel.reward))
        {
            SetReward(currModel.reward);
        }
        else
        {
            SetReward(currModel.rewards);
        }


        taskOverObj.SetActive(isOver);

        if(isOver)
        {
            Vector3 v = labelDes.transform.localPosition;
            // The finished marker sits at the right end of the description label, offset by its
            // width from the label's local position.
            taskOverObj.transform.localPosition = new Vector3(v.x + labelDes.width, v.y, v.z);
        }

        SetCanReceiveObj();
    }

    private void SetCanReceiveObj()
    {
        bool isShow = false;
        // Only the boss-refresh task can show the receive marker; for every other type it is
        // hidden.
        if(currModel.taskType == HKKuafuzhanDefine.TaskType.bossReresh)
        {
            isShow = HKKuafuzhanRedManager.ShowRedByBoss();
        }
        canReceiveObj.SetActive(isShow);
    }

    private void SetReward(string _rewardStr)
    {
        // Reward slots beyond the parsed count are hidden, and parsed entries beyond the number of
        // slots are not shown.
        List<HKParseItemModel> list = CommonTools.ParseItemConfig(_rewardStr);
        for (int i = 0; i < itemRewards.Length; i++)
        {
            bool isExist = i < list.Count;

            itemRewards[i].gameObject.SetActive(isExist);

            if (isExist)
            {
                HKParseItemModel model = list[i];
                itemRewards[i].SetData(
                    model.itemId,
                    CommonTools.HKUIItemType.ShowItemInfomation,
                    HKUIDefine.WindowType.KuafuzhanFightWindow
                ).SetItemCountAlone(model.num, true);
            }
        }
    }

    private void SetReward(List<int> _rewards)
    {
        for (int i = 0; i < itemRewards.Length; i++)
        {
            bool isExist = i < _rewards.Count;

            itemRewards[i].gameObject.SetActive(isExist);

            if (isExist)
            {
                int itemId = _rewards[i];
                // Items from the id list carry no count, so 0 is passed.
                itemRewards[i].SetData(
                    itemId,
                    CommonTools.HKUIItemType.ShowItemInfomation,
                    HKUIDefine.WindowType.KuafuzhanFightWindow
                ).SetItemCountAlone(0, true);
            }
        }
    }


    public HKKuafuzhanTaskModelBase GetCurrModel()
    {
        return currModel;
    }
}
