/*
 * Previews one mercenary: grade-coloured name, voice clip and draggable 3D model on the left, halo
 * and skill list with description on the right. Awake sets up the currency bar and skill click
 * handlers once. OnOpen clears the previous skill highlight, and SetData stores the model and then
 * fills the left side (SetCenter) and the right side (SetRight). SetSkillList selects the first
 * skill, and OnSkillClick keeps one skill highlighted and shows its description.
 */
using System;
using System.Collections.Generic;
using GameCoreLib;
using UnityEngine;

/// <summary>
/// 佣兵预览界面
/// </summary>
[HKUITypeDefine(WindowType = HKUIDefine.WindowType.MercenPreviewWindow, LayerType = WindowLayerType.ModalWindow)]
public class HKUIMercensPreviewWindow : HKUIWindowBase
{

	[Header("大宝箱")] public HKTreaSureManager treaSureManagerWin; //资源管理界面
    [Header("按钮")]
	public UIButton btnClose;//关闭按钮
    [Header("左侧")]
    public UILabel labelMercenName;// 佣兵名字
	public HKUINativeComponent show3dModel;//嵌套ui的3D模型
	public HKUINativeComponent show3dModelHalo;//嵌套ui的3D光环模型
	public ParticleSystem effectBG; //左侧大小英雄特效
	private AudioObject currMercenAudio; //当前音频对象
    [Header("右侧")]
    [Header("光环")]
    public HKUIMercenHaloItem haloItem;//光环

    [Header("技能")]
	public UIGrid skillGrid;
	public HKUIMercenSkillItem[] skillItems;
	public UILabel labelSkillDes;

	private HKUIMercensListItemModel currModel; //佣兵预览数据
	private HKUIMercenSkillItem currSkillItem;//当前技能佣兵

	#region 系统
	private void Awake()
    {
        EventDelegate.Add(btnClose.onClick, OnBtnClick);

        //资源界面
        treaSureManagerWin.treasureDefineList.Clear();
        treaSureManagerWin.treasureDefineList.Add(HKTreaSureDefine.TreaSureType.Gold);
        treaSureManagerWin.treasureDefineList.Add(HKTreaSureDefine.TreaSureType.fenzuan);
        treaSureManagerWin.treasureDefineList.Add(HKTreaSureDefine.TreaSureType.Diamond);

        treaSureManagerWin.Refresh();

        for (int i = 0; i < skillItems.Length; i++)
		{
			// The handlers are added with += in Awake, which Unity calls once per component
			// instance.
			UIEventListener.Get(skillItems[i].gameObject).onClick += OnSkillClick;
		}
	}

	public override void OnOpen()
	{
		base.OnOpen();
		// Clearing currSkillItem here keeps the first-skill click in SetSkillList from hitting
		// OnSkillClick's same-item early return.
		if (null != currSkillItem)
		{
			currSkillItem.ChangeSelect(false);
			currSkillItem = null;
		}
		SetTitle("Info");
	}

	// 按钮点击事件
	private void OnBtnClick()
	{
		var go = UIButton.current;
		if (go == btnClose)
		{
			HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.MercenPreviewWindow, true);
		}
	}

    #endregion

    #region 外部接口

    public void SetData(HKUIMercensListItemModel _currModel)
    {
        currModel = _currModel;
        SetCenter();
        SetRight();

    }

    #endregion

    #region 内部

    /// <summary>
    /// 设置左侧数据
    /// </summary>
    public void SetCenter()
    {
        table_mercen_model mercenModel = currModel.mercenData;

        // The name is wrapped in an NGUI colour tag chosen by grade.
        labelMercenName.text =
            $"[{HKItemDefine.GetQualityColorHex(mercenModel.grade)}]{mercenModel.mercen_name_i18n}[-]";

        //英雄音频释放
        StopAudio();
        // The previous clip is stopped first; a new one is played only when mercen_audio is
        // non-empty.
        if (mercenModel.mercen_audio.Length > 0)
            currMercenAudio = HKAudio.Play(mercenModel.mercen_audio, 1);

        //生成英雄模型
        HKMercenL mercenLBase =
            HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().AddMercenObjToUI(mercenModel.id, 1, "UI");
        // This call precedes the null check below, so it guards against a null mercenLBase itself.
        if (null != mercenLBase)
            mercenLBase.SetProjector(false);
        if (null != mercenLBase && null != show3dModel)
        {
            // The callback destroys whatever object it is handed. Scale uses only the x component,
            // and z is pushed back by 1000.
            show3dModel.SetNativeModel(mercenLBase.gameObject, NativeModelType.RoleModel, obj =>
                {
                    UnityEngine.Object.Destroy(obj);
                })
                .SetLocalScale(mercenModel.ui_scale_vector3.x)
                .SetLocalPos(mercenModel.ui_position_vector3.x, mercenModel.ui_position_vector3.y,
                    mercenModel.ui_position_vector3.z - 1000) //z轴深度增加
                .SetLocalEulerAngles(mercenModel.ui_angle_vector3.x, mercenModel.ui_angle_vector3.y,
                    mercenModel.ui_angle_vector3.z)
                .SetDrag(true);
        }
        RefreshHalo(currModel.mercenBaseData);

        // 改变绑定的特效的位置，让其显示在英雄图片之下
        effectBG.transform.localPosition = new Vector3(effectBG.transform.localPosition.x,
            effectBG.transform.localPosition.y,
            mercenModel.ui_position_vector3.z + 500 - 1000);
    }

    /// <summary>
    /// 刷新光环
    /// </summary>
    public void RefreshHalo(HKMercenBaseData _data)
    {
        table_mercen_model mercenModel = currModel.mercenData;
        //光环
        int halo = mercenModel.halo;
        if (_data != null)
        {
            halo = _data.haloId;
        }
    }

    public void StopAudio()
    {
        // Only a clip started by SetCenter is stopped.
        if (null != currMercenAudio)
        {
            currMercenAudio.Stop();
        }
    }
    #endregion

    #region 右侧
    private void SetRight()
    {
        SetHalo();
        SetSkillList();
    }

    /// <summary>
    /// 光环
    /// </summary>
    private void SetHalo()
    {
        // An unowned mercenary shows the table's halo at level 1; an owned one shows its server
        // halo id and level.
        int haloId = !currModel.IsGet ? currModel.mercenData.halo : currModel.mercenBaseData.haloId;
        int haloLevel = !currModel.IsGet ? 1 : currModel.mercenBaseData.haloLevel;
        haloItem.SetData(haloId, haloLevel);
    }
    #region 技能
    private void SetSkillList()
    {
        HKUIMercenSkillItem skillItem;
        HKUIMercenSkillItemModel skillItemData;

        List<HKUIMercenSkillItemModel> itemDatas =
            HKMercensDefine.GetSkillItemModels(currModel.mercenData,
                currModel.mercenBaseData);
        // Locked skills are labelled with consecutive star levels starting one above the current
        // star, and open skills get 0. For example, at star 2 with skills [open, locked, locked]
        // the values are 0, 3, 4; an unowned mercenary's first locked skill gets 1.
        int nowStarServer = currModel.StarServer + 1;

        for (int i = 0; i < itemDatas.Count; i++)
        {
            // skillItems needs at least as many slots as itemDatas has entries, or this index goes
            // out of range.
            skillItem = skillItems[i];
            skillItemData = itemDatas[i];
            skillItem.gameObject.SetActive(true);
            skillItem.SetData(itemDatas[i], !skillItemData.IsOpen ? nowStarServer : 0, currModel.mercenBaseData);
            // The icon's black tint is cleared on every shown slot.
            CommonTools.SetSpriteBlack(skillItem.spriteIcon, false);
            if (!skillItemData.IsOpen)
            {
                nowStarServer++;
            }
        }

        // Slots beyond the skill count are hidden.
        if (itemDatas.Count < skillItems.Length)
        {
            for (int i = itemDatas.Count; i < skillItems.Length; i++)
            {
                skillItems[i].gameObject.SetActive(false);
            }
        }

        // The grid is laid out again after the visibility changes above.
        skillGrid.Reposition();
        OnSkillClick(skillItems[0].gameObject);
    }

    private void OnSkillClick(GameObject _go)
    {
        // Clicking the highlighted skill does nothing. Otherwise the old highlight is removed, the
        // new one set, and its description shown.
        var nowItem = _go.GetComponent<HKUIMercenSkillItem>();
        if (currSkillItem == nowItem)
        {
            return;
        }

        if (null != currSkillItem)
        {
            currSkillItem.ChangeSelect(false);
        }

        currSkillItem = nowItem;
        currSkillItem.ChangeSelect(true);
        HKUIMercenSkillItemModel skillItemModel = currSkillItem.GetCurrData();
        labelSkillDes.text = skillItemModel.SkillData.des_i18n;
    }
    #endregion
    #endregion
}
