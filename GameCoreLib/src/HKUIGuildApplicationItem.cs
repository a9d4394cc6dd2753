/*
 * Fills one row of the guild application list from a model. OnSetItemData hides the row when there
 * is no data, or else hands the model to InitWityItem. InitWityItem writes the rank, icon, name,
 * grade, leader, member count and join limit, then SetApplicationState chooses between the join
 * button and a status text. The model is kept in currModel so the click handler can pass it to the
 * OnJoinClick callback that the owning window assigns. Level checks compare the hero's level from
 * HKSpriteManager with the grade that HKGuildNetData maps from joinGradeLimit.
 */
using UnityEngine;

public class HKUIGuildApplicationItem : BaseListItem {

    public HKUICommonPartLittielItem rankItem;
    public UISprite labelIcon;
    public UILabel labelName;
    public UILabel labelGrade;
    public UILabel labelManagerName;

    public UILabel labelNum;
    public UILabel labelJoinLimit;
    public UIButton btnJoin;
    public UILabel labelState;

    public delegate void OnJoinClickDelegate(HKUIGuildApplicationItemModel model);

    [HideInInspector]
    public HKUIGuildApplicationItemModel currModel;
    // callback
    public OnJoinClickDelegate OnJoinClick;
    
    //********************************************************************
    void Awake()
    {
        // btnJoin is optional, and the handler is hooked once per instance.
        if (null != btnJoin)
        {
            EventDelegate.Add(btnJoin.onClick, OnBtnClick);
        }
    }

    public override void OnSetItemData(int index, object obj)
    {
        // Pooled rows with no data are switched off, and the return comes before the cast so a
        // null model never reaches InitWityItem.
        gameObject.SetActive(null != obj);
        if (obj == null)
            return;

        // obj must be a HKUIGuildApplicationItemModel, because the as cast hands null to
        // InitWityItem for any other type.
        InitWityItem(obj as HKUIGuildApplicationItemModel);
        base.OnSetItemData(index, obj);
    }

    void OnBtnClick()
    {
        // UIButton.current is the button whose onClick is being dispatched, so this compare tells
        // which button fired.
        UIButton button = UIButton.current;
        if (button == btnJoin)
        {
            // OnJoinClick must already be assigned; the window sets it in SetData.
            OnJoinClick(currModel);
        }
    }



    public void InitWityItem(HKUIGuildApplicationItemModel _model)
    {
        currModel = _model;
        if (null != rankItem)
        {
            rankItem.SetData(_model.ranking);
        }

        string icon = HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().GetGuildIcon(_model.icon);
        HKIconManager.SetImage(labelIcon, HKAtlasDefine.COMMON_ICON_N, icon);
        labelName.text = currModel.name;
        labelGrade.text = currModel.grade.ToString();
        labelManagerName.text = currModel.managerName;

        // The count text is red only when the guild has no room. For example, 30/30 is red, while
        // 29/30 uses B5C9E5.
        labelNum.text = string.Format("[{0}]{1}/{2}", currModel.currNum < currModel.maxNum ? "B5C9E5" : "FF0000", currModel.currNum, currModel.maxNum);
        SetJoinGuildLimit(currModel.joinType, currModel.joinGradeLimit);

        SetApplicationState();
    }

    public void SetApplicationState()
    {
        // The checks run in priority order: applied, full, join type rejected, then level limit.
        // For example, with a limit that maps to grade 40 and a hero at level 35, the button is
        // hidden and the status text is empty.
        if (currModel.isApplication)
        {
            SetState(false, string.Format("[{0}]{1}", "5BBB8C", "Applied"));
        }
        else
        {
            if (currModel.currNum >= currModel.maxNum)
            {
                SetState(false, string.Format("[{0}]{1}", "ff0000", "Full"));
            }
            else
            {
                if (currModel.joinType == (int)HKGuildDefine.HKGuildJoinType.EDDISREJECTED)
                {
                    SetState(false, string.Format("[{0}]{1}", "ff0000", "Rejected"));
                }
                else
                {
                    if (currModel.currNum >= currModel.maxNum)
                    {
                        SetState(false, string.Format("[{0}]{1}", "ff0000", CommonTools.SetBtnText("Full")));
                    }
                    else
                    {
                        // btnText is written only on this path, when the guild can still be
                        // joined.
                        currModel.btnText = "Join";
                        if (currModel.joinGradeLimit == 0)
                        {
                            SetState(true);
                        }
                        else
                        {
                            int grade = HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().GetGuildJoinLimitGrade(currModel.joinGradeLimit);
                            if (HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.level < grade)
                            {
                                SetState(false);
                            }
                            else
                            {
                                SetState(true);
                            }
                        }
                    }
                }
            }
        }
    }



    /// <summary>
    /// The default empty string clears any earlier status when the button is shown.
    /// </summary>
    void SetState(bool _showBtn, string _str = "")
    {
        if (null != btnJoin)
        {
            btnJoin.gameObject.SetActive(_showBtn);
        }

        if (null != labelState)
        {
            labelState.text = _str;
        }
    }

    void SetJoinGuildLimit(int joinType, int joinGrade)
    {
        // A rejected join type shows only the type text, with no level part.
        if (joinType == (int)HKGuildDefine.HKGuildJoinType.EDDISREJECTED)
        {
            labelJoinLimit.text = string.Format("[B5C9E5]{0}", HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().GetGuildJoinLimitType(joinType));
        }
        else
        {
            string str = string.Empty;
            if (joinGrade == 0)
            {
                str = string.Format("[B5C9E5]{0}", "No limit");
            }
            else
            {
                int currGrade = HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().GetGuildJoinLimitGrade(joinGrade);
                // The colour shows whether the hero meets the level. For example, with grade 40,
                // level 40 is green and level 39 is red.
                if (HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.level >= currGrade)
                {
                    str = string.Format("[5BBB8C]{0}{1}", currGrade, "Lv. and above");
                }
                else
                {
                    str = string.Format("[ff0000]{0}{1}", currGrade, "Lv. and above");
                }
            }
            // [-] closes the colour tag opened in str, and the type text follows it.
            labelJoinLimit.text = string.Format("{0}{1}[-]", str, HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().GetGuildJoinLimitType(joinType));
        }
    }
}

/// <summary>
/// Plain data for one guild row. ChangeListByApplication in the window sets isApplication to true
/// after a join.
/// </summary>
public class HKUIGuildApplicationItemModel
{
    public int ranking;
    public int id;
    public int icon;
    public string name;
    public int grade;
    public string managerName;
    public int managerOccupation;
    public int managerLevel;
    public int currNum;
    public int maxNum;
    public int joinType;
    public int joinGradeLimit;
    public bool isApplication;
    public string btnText;
}
