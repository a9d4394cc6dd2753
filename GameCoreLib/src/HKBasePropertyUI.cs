/*
 * Shows the hero's stats as a panel of HKPropertyPair rows, along with the name, power and guild
 * line. RefreshShow reads the hero's sprite data from HKSpriteManager and writes every row at
 * once. setValue updates one row at a time, looking it up by integer key in the propertys map that
 * Start builds. The rename and guild buttons share OnBtnClick, which opens the matching window.
 */
using System.Collections.Generic;
using UnityEngine;
using XLua;

[Hotfix]
public class HKBasePropertyUI : MonoBehaviour
{
	public UILabel hero_name;

	public UILabel label_power;

	public HKPropertyPair 职业;

	public HKPropertyPair 等级;

	public HKPropertyPair 经验;

	public HKPropertyPair 公会;

	public HKPropertyPair 生命;

	public HKPropertyPair 攻击;

	public HKPropertyPair 防御;

	public HKPropertyPair 暴击;

	public HKPropertyPair 暴击抗性;

	public HKPropertyPair 伤害减少;

	public HKPropertyPair 伤害增加;

	public HKPropertyPair 火焰伤害;

	public HKPropertyPair 火焰抵抗;

	public HKPropertyPair 寒冰伤害;

	public HKPropertyPair 寒冰抵抗;

	public HKPropertyPair 毒素伤害;

	public HKPropertyPair 毒素抵抗;

	public HKPropertyPair 圣光伤害;

	public HKPropertyPair 圣光抵抗;

	public HKPropertyPair 雷电伤害;

	public HKPropertyPair 雷电抵抗;

	public HKPropertyPair 疾风伤害;

	public HKPropertyPair 疾风抵抗;

	/// <summary>
	/// Looked up again on every RefreshShow, so it always refers to the manager's current hero.
	/// </summary>
	private HKHeroL hero;

	/// <summary>
	/// SetPower reads this, so RefreshShow must have run before setValue is called with key 109.
	/// </summary>
	private HKSpriteData sprite_data;

	/// <summary>
	/// 职业 and 公会 have no key here, so only RefreshShow ever sets those two rows.
	/// </summary>
	public Dictionary<int, HKPropertyPair> propertys = new Dictionary<int, HKPropertyPair>();

	public UIButton btnChangeName;

	public UIButton btnGuildApply;

	/// <summary>
	/// The map is filled in Start, so setValue calls before Start update nothing. Adding a key
	/// twice would throw.
	/// </summary>
	private void Start()
	{
		propertys.Add(100, 等级);
		propertys.Add(101, 经验);
		propertys.Add(1, 生命);
		propertys.Add(7, 攻击);
		propertys.Add(8, 防御);
		propertys.Add(9, 暴击);
		propertys.Add(10, 暴击抗性);
		propertys.Add(11, 伤害减少);
		propertys.Add(12, 伤害增加);
		propertys.Add(15, 火焰伤害);
		propertys.Add(16, 火焰抵抗);
		propertys.Add(17, 寒冰伤害);
		propertys.Add(18, 寒冰抵抗);
		propertys.Add(19, 毒素伤害);
		propertys.Add(20, 毒素抵抗);
		propertys.Add(21, 圣光伤害);
		propertys.Add(22, 圣光抵抗);
		propertys.Add(23, 雷电伤害);
		propertys.Add(24, 雷电抵抗);
		propertys.Add(25, 疾风伤害);
		propertys.Add(26, 疾风抵抗);
		EventDelegate.Add(btnChangeName.onClick, OnBtnClick);
		EventDelegate.Add(btnGuildApply.onClick, OnBtnClick);
	}

	private void OnBtnClick()
	{
		// UIButton.current identifies which of the two buttons raised the click.
		UIButton current = UIButton.current;
		if (current == btnChangeName)
		{
			HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow<HKChangeRoleNameWindow>(HKUIDefine.WindowType.ChangeNameWindow, false);
		}
		else if (current == btnGuildApply)
		{
			// The window is opened with creation hidden, so it shows the guild search.
			HKUIGuildGetWindow hKUIGuildGetWindow = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow<HKUIGuildGetWindow>(HKUIDefine.WindowType.GuildGetWindow, false);
			if (null != hKUIGuildGetWindow)
			{
				hKUIGuildGetWindow.ShowCreateWin(false);
			}
		}
	}

	public void RefreshShow()
	{
		hero = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero;
		sprite_data = hero.Data;
		hero_name.text = sprite_data.m_name_i18n;
		SetPower();
		// The stored occupation number is cast to HKPlayerState to look up its display name.
		职业.SetData("Class :", HKSpriteDefine.GetOccName((HKSpriteDefine.HKPlayerState)sprite_data.occupation));
		等级.SetData("Level :", sprite_data.level);
		// For example, curr_exp 40 and next_level_exp 100 show as "40/100".
		经验.SetData("EXP :", $"{sprite_data.curr_exp}/{sprite_data.next_level_exp}");
		生命.SetData("HP", sprite_data.hp_max);
		攻击.SetData("ATK", sprite_data.attack);
		防御.SetData("DEF", sprite_data.defence);
		暴击.SetData("Crit.", sprite_data.critical);
		暴击抗性.SetData("Crit. Res.", sprite_data.critical_break);
		伤害减少.SetData("DMG Reduc.", sprite_data.hurt_red);
		伤害增加.SetData("DMG Inc.", sprite_data.hurt_add);
		火焰伤害.SetData("Fire DMG", sprite_data.element_fire_add);
		火焰抵抗.SetData("Fire Res.", sprite_data.element_fire_red);
		寒冰伤害.SetData("Ice DMG", sprite_data.element_ice_add);
		寒冰抵抗.SetData("Ice Res.", sprite_data.element_ice_red);
		毒素伤害.SetData("Poison DMG", sprite_data.element_poison_add);
		毒素抵抗.SetData("Poison Res.", sprite_data.element_poison_red);
		圣光伤害.SetData("Light DMG", sprite_data.element_light_add);
		圣光抵抗.SetData("Light Res.", sprite_data.element_light_red);
		雷电伤害.SetData("Thunder DMG", sprite_data.element_thunder_add);
		雷电抵抗.SetData("Thunder Res.", sprite_data.element_thunder_red);
		疾风伤害.SetData("Wind DMG", sprite_data.element_wind_add);
		疾风抵抗.SetData("Wind Res.", sprite_data.element_wind_red);
		// The guild button only shows when the module is open and the hero has no guild.
		bool flag = HKSingletonMonoBehaviour<HKModuleOpenDataManager>.GetInstance().IsOpen(HKModuleDefine.moduleType.Group);
		// When the module is open, this visibility is overridden by the guild check below.
		btnGuildApply.gameObject.SetActive(flag);
		string value = string.Empty;
		if (flag)
		{
			bool flag2 = HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().IsHaveGuild();
			// If the module is open and the hero is in a guild, the button hides and the row shows
			// the guild name.
			btnGuildApply.gameObject.SetActive(!flag2);
			value = ((!flag2) ? "Not joined" : HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().guildName);
		}
		else
		{
			value = "Function unavailable";
		}
		公会.SetData("Guild :", value);
	}

	private void SetPower()
	{
		label_power.text = sprite_data.power.ToString();
	}

	/// <summary>
	/// Keys that are not mapped are ignored. Key 109 refreshes only the power label.
	/// </summary>
	public void setValue(int key, double value)
	{
		// TryGetValue lets unknown keys pass without throwing.
		if (propertys.TryGetValue(key, out var value2))
		{
			// Values are written with double.ToString, unformatted, unlike the typed SetData calls
			// in RefreshShow.
			value2.SetValue(value.ToString());
		}
		// Key 109 is not in the map; the power label shows sprite_data.power and ignores the value
		// passed in.
		if (key == 109)
		{
			SetPower();
		}
	}
}
