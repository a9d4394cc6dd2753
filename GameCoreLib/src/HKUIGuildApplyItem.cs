/*
 * Row of the guild application list: binds a GuildManageItemModel to the icon, name, grade, VIP,
 * rank, power and apply-time labels, and forwards agree or refuse clicks, with that model, to
 * delegates set by the list owner.
 */
using UnityEngine;

public class HKUIGuildApplyItem : BaseListItem {
    public UISprite spriteIcon;
    public UILabel labelName;
    public UILabel labelGrade;
    public UILabel labelVIP;
    public UILabel labelFightingNum;
    public UILabel labelJuewei;
    public UILabel labelTime;
    public UIButton btnAgree;
    public UIButton btnRefuse;


    [HideInInspector]
    public GuildManageItemModel currModel;
    public OnAgreeClickDelegate OnAgreeClick;
    public OnRefuseClickDelegate OnRefuseClick;

    void Start() {

        EventDelegate.Add(btnAgree.onClick, OnBtnClick);
        EventDelegate.Add(btnRefuse.onClick, OnBtnClick);
    }

    void Update() {
    }

    /// <summary>
    /// Both buttons share this handler; UIButton.current decides which delegate receives currModel.
    /// </summary>
    private void OnBtnClick() {
        UIButton go = UIButton.current;
        if (go == btnAgree) {
            OnAgreeClick(currModel);
        } else if (go == btnRefuse) {
            OnRefuseClick(currModel);
        }
    }

    public override void OnSetItemData(int index, object obj) {
        // A null entry hides the row, clears currModel and returns before base.OnSetItemData runs;
        // a non-null entry is cast with as and bound before the base call.
        base.gameObject.SetActive(obj != null);
        if (obj == null) {
            currModel = null;
            return;
        } else {
            InitWityItem(obj as GuildManageItemModel);
        }
        base.OnSetItemData(index, obj);
    }

    public void InitWityItem(GuildManageItemModel _model) {
        currModel = _model;
        // Head icon is chosen by the applicant's job and taken from the common icon atlas.
        string headicon = HKIconDefine.getHeadIconByOcc(currModel.job);
        HKIconManager.SetImage(spriteIcon, HKAtlasDefine.COMMON_ICON_N, headicon, false);
        labelName.text = currModel.MemberName;
        labelGrade.text = currModel.grade.ToString();
        labelVIP.text = currModel.vipGrade.ToString();
        labelJuewei.text = DataBaseManager<HKJueweiNewManager, table_juewei_new>.GetInstance().GetJueweiNameByLevel(currModel.jueweiLevel);
        labelFightingNum.text = CommonTools.ItemValueFormat(currModel.fightNum);
        labelTime.text = HKChatCutLine.ParseTime(currModel.applyTime,false);
    }

    public delegate void OnAgreeClickDelegate(GuildManageItemModel model);
    public delegate void OnRefuseClickDelegate(GuildManageItemModel model);
}
