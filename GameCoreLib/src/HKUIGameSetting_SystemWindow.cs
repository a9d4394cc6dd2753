/*
 * Settings window that shows the stored audio, quality and display settings on toggles and writes
 * them back when the player flips a toggle. OnOpen presets the toggles while Enable is false, so
 * any handler fired by those presets writes nothing. Enable becomes true only after base.OnOpen.
 * Each three-way handler writes only when its own toggle was turned on, so the toggle switched off
 * in the same group is ignored.
 */
using GameCoreLib;
using System;
using UnityEngine;

public class HKUIGameSetting_SystemWindow : HKUIWindowBase
{
	public HKUILv3ProcessBar[] HkuiLv3ProcessBars;

	public UIToggle[] Toggles;

	public UIToggle[] BGMToggles;

	public UIToggle[] AduioToggles;

	public UIToggle[] EffectToggles;

	public UnityEngine.GameObject SomeWindowObj;

	private bool Enable;

	public override void OnOpen()
	{
		if (SomeWindowObj != null)
		{
			SomeWindowObj.SetActive(HKGameParam.has_cdkey);
		}
		Enable = false;
		// Indexes 0, 1 and 2 stand for low, medium and high. An exact 0 or 0.5 picks the first
		// two; any other volume, such as 0.8, selects high.
		if (HKCommondSetting.GameSetting_BGMAudioVol.Equals(0f))
		{
			BGMToggles[0].value = true;
		}
		else if (HKCommondSetting.GameSetting_BGMAudioVol.Equals(0.5f))
		{
			BGMToggles[1].value = true;
		}
		else
		{
			BGMToggles[2].value = true;
		}
		if (HKCommondSetting.GameSetting_SFXVol.Equals(0f))
		{
			AduioToggles[0].value = true;
		}
		else if (object.Equals(HKCommondSetting.GameSetting_SFXVol, 0.65f))
		{
			AduioToggles[1].value = true;
		}
		else
		{
			AduioToggles[2].value = true;
		}
		// Any quality other than Low or Medium, for example Hight, selects the third toggle.
		if (HKCommondSetting.GameQuality == GameQualityLevel.Low)
		{
			EffectToggles[0].value = true;
		}
		else if (HKCommondSetting.GameQuality == GameQualityLevel.Medium)
		{
			EffectToggles[1].value = true;
		}
		else
		{
			EffectToggles[2].value = true;
		}
		base.OnOpen();
		Enable = true;
	}

	public void LowAudio()
	{
		if (Enable && UIToggle.current.value)
		{
			HKCommondSetting.GameSetting_SFXVol = 0f;
		}
	}

	public void MediumAudio()
	{
		if (Enable && UIToggle.current.value)
		{
			HKCommondSetting.GameSetting_SFXVol = 0.650000f;
		}
	}

	public void HightAudio()
	{
		if (Enable && UIToggle.current.value)
		{
			HKCommondSetting.GameSetting_SFXVol = 1f;
		}
	}

	public void LowBgm()
	{
		if (Enable && UIToggle.current.value)
		{
			HKCommondSetting.GameSetting_BGMAudioVol = 0f;
		}
	}

	public void MediumBgm()
	{
		if (Enable && UIToggle.current.value)
		{
			HKCommondSetting.GameSetting_BGMAudioVol = 0.5f;
		}
	}

	public void HightBgm()
	{
		if (Enable && UIToggle.current.value)
		{
			HKCommondSetting.GameSetting_BGMAudioVol = 1f;
		}
	}

	public void BanOtherPlayer()
	{
		// The toggle's current state is written, so the setting can be switched on or off here.
		if (Enable)
		{
			HKCommondSetting.BanOtherPlayer = UIToggle.current.value;
		}
	}

	public void BanXuetiao()
	{
		if (Enable)
		{
			HKCommondSetting.IsHideXueTiao = UIToggle.current.value;
		}
	}

	public void BanAttackNum()
	{
		if (Enable)
		{
			HKCommondSetting.IsHideBloodNum = UIToggle.current.value;
		}
	}

	public void LowQuality()
	{
		if (Enable && UIToggle.current.value)
		{
			HKCommondSetting.GameQuality = GameQualityLevel.Low;
		}
	}

	public void MediumQuality()
	{
		if (Enable && UIToggle.current.value)
		{
			HKCommondSetting.GameQuality = GameQualityLevel.Medium;
		}
	}

	public void HightQuality()
	{
		if (Enable && UIToggle.current.value)
		{
			HKCommondSetting.GameQuality = GameQualityLevel.Hight;
		}
	}

	public void OnCdKeyCommit(UILabel _inputUiLabel)
	{
		// The label text is sent exactly as typed, with no trimming and no empty check.
		string text = _inputUiLabel.text;
		HKDebug.Log("提交了CDKey:" + text, "g", "HKDEBUG");
		HKRequestManager.getInstance().SendCDK(text);
	}
}
