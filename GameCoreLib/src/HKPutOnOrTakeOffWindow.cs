/*
 * Plays the pop-up animation in which a newly worn equipment piece flies onto the hero and the
 * combat power label counts to its new value. Opening it hides the equipment window if that window
 * is visible, and closing it reopens it. After init resets every effect and label, show starts a
 * chain of iTween callbacks that must run in order: arrow fill, spin (showRightEffectStart), rise
 * (showRightEffectEnd), drop to the body slot (showLeftEffectStart), re-dress and power count
 * (showLeftEffectEnd, showCenterEffectStart, updatePower), then a delayed closeWindow. addPower,
 * type and to_body_postion are shared across these steps.
 */
using System.Collections.Generic;
using UnityEngine;

public class HKPutOnOrTakeOffWindow : HKUIWindowBase {


	/// <summary>
	/// 战斗力的值的改变量
	/// </summary>
	public int addPower;

	/// <summary>
	/// 数值切换的总帧数
	/// </summary>
	public int eachFrameCount;

	/// <summary>
	/// 获取的装备突出来时像左右的箭头
	/// </summary>
	public UISprite prelude_left,prelude_right;

	/// <summary>
	/// 装备的父对象
	/// </summary>
	public GameObject equip;

	/// <summary>
	/// 开始爆炸的特效
	/// </summary>
	public GameObject equip_bron_effect,equip_bron_effect_1;

	/// <summary>
	/// 装备回到身体的身体的特效
	/// </summary>
	public GameObject equip_body_effect,equip_body_effect_1;

	/// <summary>
	/// 装备要回到的身体的位置 
	/// </summary>
	public Vector3 to_body_postion;

	public GameObject hero;

	/// <summary>
	/// 提示身体值增减是用到的Lable
	/// </summary>
	public UILabel power,add_power;

	/// <summary>
	/// 值增长和减少的爆炸效果
	/// </summary>
	public GameObject power_add_effect,power_reduce_effect;

	/// <summary>
	/// 爆炸完成后的效果
	/// </summary>
	public GameObject power_play_over_effect;

	/// <summary>
	/// 动画的曲线组
	/// </summary>
	public iTween.EaseType[] types =  new iTween.EaseType[4];

	/// <summary>
	/// 穿脱装备的类型
	/// </summary>
	private OPTIONTYPE type;

	/// <summary>
	/// equip_rotating_time:装备旋转动画的运动的时间 ,
	/// equip_rotating_value:装备旋转运动的角度的数值,
	/// right_disappear_time:右箭头消失的时间
	/// left_down_time : 装备滑向身体之前的位置
	/// </summary>
	public float equip_rotating_time = 1,equip_rotating_value = 1,right_disappear_time = 1 ,left_down_time = 1;

	/// <summary>
	/// 装备的部位   0:上部 右武器 中戒指 上项连 1:左戒指 左武器 2:幻武器 中间
	/// </summary>
	public GameObject[] model_point = new GameObject[3];

	/// <summary>
	/// 装备部位
	/// </summary>
	private int equipPostion;

	bool equipWindowIsOpen;

	// Use this for initialization
	void Start() 
	{
		// 使箭头的父对象为HKUIRoot，剧情界面的时候，是要隐藏箭头和屏蔽箭头的点击事件
		GameObject HKUIRoot = GameObject.Find ("/HKUI Root_Front(2D)");
		prelude_right.transform.parent = HKUIRoot.transform;
		prelude_left.transform.parent = HKUIRoot.transform;

	}


	/// <summary>
	/// Raises the open event.
	/// </summary>
	public override void OnOpen()
	{
		GameObject EquipWindow = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow(HKUIDefine.WindowType.EquipWindow, false);
		// Remembered so OnClose reopens the equipment window only if it was showing.
		equipWindowIsOpen = EquipWindow.active;
		if (equipWindowIsOpen == true)
		{
			HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.EquipWindow, true);
		}
	}

	public override void OnClose()
	{
		if (equipWindowIsOpen == true)
		{
			HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.EquipWindow, false);
		}
	}

	/// <summary>
	/// 初始化数据
	/// </summary>
	public void init()
	{
		equip_bron_effect.gameObject.active = false;
		equip_bron_effect_1.gameObject.active = false;
		equip_body_effect.gameObject.active = false;
		equip_body_effect_1.gameObject.active = false;
		power_add_effect.gameObject.active = false;
		power_reduce_effect.gameObject.active = false;
		equip.gameObject.active = false;
		power_play_over_effect.gameObject.active = false;
		// Puts the model holder back at its start point, since the previous run moved it.
		equip.transform.localPosition = new Vector3(0,3,0);
		add_power.text = "0";
		power.text = "0";
		// STOP keeps updatePower from changing the power label unless showLeftEffectEnd picks ADD
		// or REDUCTION.
		type = OPTIONTYPE.STOP;
		prelude_left.fillAmount = 1;
		prelude_right.fillAmount = 1;
		prelude_right.gameObject.active = false;
		prelude_left.gameObject.active = false;
		to_body_postion = Vector3.zero;
		equipPostion = 0;
		HKDebug.Log("test init");
	}




	/// <summary>
	/// 显示穿上和幻装备
	/// </summary>
	/// <param name="addPower">变更的值，穿上新上的装备时不变的值为0</param>
	/// <param name="roleCurrPower">角色的现有的战力</param>
	/// <param name="obj">装备模型</param>
	/// <param name="equip_postion">装备的部位</param>
	public void show(int addPower,int roleCurrPower,GameObject obj, short equip_postion)
	{
		var postion = (HKItemDefine.装备部位)equip_postion;
		equip.gameObject.SetActive(true);
		setEquipModel(obj, postion);
		power.text = roleCurrPower.ToString();
		add_power.text = addPower.ToString();
		this.addPower = addPower;
		prelude_right.gameObject.SetActive(true);
		prelude_left.gameObject.SetActive(true);
		// The body height the model later drops to comes from the anchor that getEquip_position
		// picks for this slot.
		to_body_postion = getEquip_position(postion).transform.localPosition;
		equipPostion = equip_postion;
		// The hero preview is dressed without the new piece, which is added back in
		// showLeftEffectEnd after it lands.
		initEquipView(postion);
		// Both arrows empty from full fill to none in half a second, and then the spin starts.
		iTween.ValueTo(this.gameObject,iTween.Hash(
			"from",1f,"to",0f,
			"time",0.5f,
			"oncomplete","showRightEffectStart",
			"easeType",types[0],
			"onupdate","preludeValue")
		);
	}

	/// <summary>
	/// 回调方法 生成是用到的下的动画
	/// </summary>
	/// <param name="f">F.</param>
	public void preludeValue(float f)
	{
		prelude_left.fillAmount = f;
		prelude_right.fillAmount = f;
	}

	/// <summary>
	/// 加载显示当前的Equip列表里td的装备
	/// </summary>
	public void initEquipView(HKItemDefine.装备部位 equip_postion)
	{
		List<table_item_model> list = HKSingletonMonoBehaviour<HKRoleItemManager>.GetInstance().getAllViewBodyEquip(true);
		table_item_model model = null;
		foreach (var item in list)
		{
			// Only the first item found in this slot is taken out.
			if (item.e_pos == equip_postion)
			{
				model  = item;
				break;
			}
		}
		// remove 当前新装上的装备
		list.Remove(model);
		HKClothManager.ChangeCloth(hero, list.ToArray(), HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data);
	}
	
	/// <summary>
	/// 开始播放顶上那个装备的动画
	/// </summary>
	public void showRightEffectStart()
	{
		iTween.ValueTo(this.gameObject,iTween.Hash(
			"from",0,
			"to",equip_rotating_value,
			"time",equip_rotating_time,
			"oncomplete","showRightEffectEnd",
			"easeType",types[0],
			"onupdate","equipRotating")
		      );
	}
	
	/// <summary>
	/// 装备旋转的动画
	/// </summary>
	/// <param name="p">P.</param>
	public void equipRotating(float p)
	{
		// Rotates around the vertical axis while p runs from 0 to equip_rotating_value.
		equip.transform.localEulerAngles = new Vector3(0,p,0);
	}

	/// <summary>
	/// 装备旋转 消失的动画完成时
	/// </summary>
	void showRightEffectEnd()
	{
		HKAudio.Play("Sound_UI_EquipFly", 1f);
		// MoveBy is relative, so the holder rises 5 units from where the spin left it.
		iTween.MoveBy(equip,iTween.Hash(
			"y",5,"time",right_disappear_time,
		    "easeType",types[2],
		    "oncomplete","showLeftEffectStart",
		    "oncompletetarget",this.gameObject));
	}

	/// <summary>
	///  左下角装备消失候，装备回到角色身上
	/// </summary>
	void showLeftEffectStart()
	{
		Vector3 ve = equip.transform.localPosition;
		// The holder jumps to the left side at x -9 before it falls.
		ve.x = -9;
		equip.transform.localPosition = ve;
		equip_body_effect.gameObject.active = true;
        float num12 = to_body_postion.y;
		// The drop is relative, so it is the gap from the current height to the body anchor; going
		// from 8 down to 1 gives -7.
		float y_value = num12 - equip.transform.localPosition.y;
		// 播放装备回到身上的音效
		HKAudio.Play("Sound_UI_EquipFx", 1f);
		iTween.MoveBy(equip, iTween.Hash("y",y_value,
		                                            "time",left_down_time,
		                                            "easeType",types[3],
		                                            "oncomplete","showLeftEffectEnd",
		                                            "oncompletetarget",this.gameObject));


	}

	/// <summary>
	/// 回到身上的效果播放完毕后的显示
	/// </summary>
	void showLeftEffectEnd()
	{
		Vector3 ve = equip_body_effect_1.transform.localPosition;
		ve.y = to_body_postion.y;
		equip_body_effect_1.transform.localPosition = ve;
		equip_body_effect_1.gameObject.active = true;
		// With a change of 0 neither effect plays and type stays STOP, so the count does nothing.
		if (addPower > 0)
		{
			power_add_effect.gameObject.active = true;
			type = OPTIONTYPE.ADD;
		}
		else if(addPower < 0)
		{
			power_reduce_effect.gameObject.active = true;
			type = OPTIONTYPE.REDUCTION;
		}
		equip.active = false;
		List<table_item_model> list = HKSingletonMonoBehaviour<HKRoleItemManager>.GetInstance().getAllViewBodyEquip(true);
		// The hero is now dressed with every body item, the new piece included.
		HKClothManager.ChangeCloth(hero, list.ToArray(), HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data);
		showCenterEffectStart();

	}

	/// <summary>
	/// 中间的显示部分开始的时候
	/// </summary>
	void showCenterEffectStart()
	{
		// Integer division, then absolute value, with a floor of 1: a change of 150 gives 2, and a
		// change of 30 gives 0 and so 1.
		eachFrameCount = Mathf.Abs(addPower/60);
		if(eachFrameCount == 0)
		{
			eachFrameCount = 1;
		}

		// From here on the sign lives in type, so the tween always counts a positive value down to
		// 0 over 2.5 seconds.
		addPower = Mathf.Abs(addPower);
		iTween.ValueTo(this.gameObject ,iTween.Hash(
			"from",addPower,"to",0.00f,
			"time",2.5f,
			"oncomplete","showCenterEffectEnd",
			"easeType",iTween.EaseType.linear,
			"onupdate","updatePower"));
        HKAudio.Play("Sound_UI_NumRock_2", 1f);
	}

	/// <summary>
	/// 更新值的数值
	/// </summary>
	void updatePower(float f)
	{
		// count is how far the truncated tween value fell since the last frame, and addPower
		// follows it down: going from 100 to 97.6 gives a count of 3 and leaves 97. The counts add
		// up to the full change, so the power label ends at the starting power plus or minus that
		// change.
		int count = addPower - (int)f;
		addPower -= count;
		// 为了解决因为值爬行数据太长时过滤空爬行
		if (count == 0)
		{
			return;
		}
		if ( type == OPTIONTYPE.REDUCTION)
		{
			// Relies on power.text holding a plain integer, as set by show.
			power.text = (int.Parse(power.text) - count).ToString();
		}
		else if (type == OPTIONTYPE.ADD)
		{
			power.text = (int.Parse(power.text) + count).ToString();
		}
		add_power.text = addPower.ToString();
	}

	/// <summary>
	/// 中间的显示部分播放结束的时候
	/// </summary>
	void showCenterEffectEnd()
	{
		power_play_over_effect.gameObject.active = true;
        // Waits 1.5 seconds after the finishing effect before tearing down.
        HKSingletonMonoBehaviour<HKToolsUtil>.GetInstance().DelayExecute(1.5f, delegate { closeWindow(); });
	}

	private GameObject getEquip_position(HKItemDefine.装备部位 equipment_position)
	{
		// 武器 and 左戒 use model_point[1]; 胸甲, 头盔 and 项链 use model_point[0]; any other slot uses
		// model_point[2].
		if (equipment_position == HKItemDefine.装备部位.武器 || equipment_position == HKItemDefine.装备部位.左戒)
		{
			return model_point[1];
		}
		else if (equipment_position == HKItemDefine.装备部位.胸甲 || equipment_position == HKItemDefine.装备部位.头盔 
		         || equipment_position == HKItemDefine.装备部位.项链)
		{
			return model_point[0];
		}
		return model_point[2];
	}

	/// <summary>
	///   动画结束后的关闭窗口
	/// </summary>
	public void closeWindow()
	{
		// 销毁装备模型
		for (int i = 0; i < equip.transform.childCount ; i++)
		{
			// Destroy takes effect at the end of the frame, so childCount holds steady and the
			// loop reaches every child.
			Destroy(equip.transform.GetChild(i).gameObject,0);
		}

		// 销毁iTween组建
		Component component = this.gameObject.GetComponent("iTween");
		if (component != null)
		{
			// Removing the iTween component stops any tween still running on this window.
			Destroy(component,0);
		}
		// Closing through the manager runs OnClose, which brings the equipment window back.
		HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(WindowType);
	}

	/// <summary>
	/// 装备显示（升降动态）的模型设置
	/// </summary>
	/// <param name="obj">Object.</param>
	private void setEquipModel(GameObject obj, HKItemDefine.装备部位 equipment_position)
	{
		// 设置装备的Layer
		obj.gameObject.layer = equip.gameObject.layer;

		// 设置装备的父对象
		obj.transform.parent = equip.transform;

		// 设置装备位置
		obj.transform.localPosition = Vector3.zero;

		// 设置不同部位装备的位置
		if (equipment_position == HKItemDefine.装备部位.武器)
		{
			// Weapons sit half a unit to the side of the holder with no rotation, while other
			// slots stay at the holder's origin; as children of equip, they follow its spin and
			// moves.
			obj.transform.localPosition = new Vector3(0.5f,0f,0f);
			obj.transform.localEulerAngles = new Vector3(0f,0f,0f);
		}
	}
}
