/*
 * Handles the hero's transformation states. It reads the turn data from the hero held by the
 * sprite manager singleton, keeps a lazily built table of visuals for each state, and plays each
 * state's voice clip. It also links the transformation window to server requests. GetTurnelement
 * fills the table on first use, so PlayTurnedSpeak relies on it through that call. SetStateToColum
 * sends a request using the index of the currently selected left toggle, and SetState_Back redraws
 * the window. GetOneOpenButton returns the name of the first unlocked, assigned state button, or
 * an empty string when the window is not open.
 */
using static HKSpriteDefine;
using HKTurnedDefine;
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 转生管理
/// </summary>
public partial class HKTurnManager : HKSingletonMonoBehaviour<HKTurnManager>
{
    /// <summary>
    /// Starts as None, and nothing here writes to it.
    /// </summary>
    public HKPlayerState selectedState = HKPlayerState.None;

    // 英雄已转生
    public bool HasTurned
    {
        get
        {
            // Returns true at the first open entry; an empty dictionary yields false.
            foreach (KeyValuePair<HKPlayerState, HkTurnedItem> pair in HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.TurnedData.turnedItems)
            {
                if (pair.Value.IsOpen)
                {
                    return true;
                }
            }
            return false;
        }
    }

    //英雄转生数据
    public HKTurnedData data
    {
        get
        {
            return HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.TurnedData;
        }
    }

    //转生UI
    public HKUITurnedWindow window
    {
        get
        {
            return HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKUITurnedWindow>(HKUIDefine.WindowType.TrunedWindow, false);
        }
    }

    /// <summary>
    /// Keeps the last clip so that a new speech stops the previous one instead of overlapping it.
    /// </summary>
    private AudioObject currentAudio;
    public void PlayTurnedSpeak(HKPlayerState _state)
    {
        if(currentAudio!=null&&currentAudio.IsPlaying())
        {
            currentAudio.Stop();
        }
        // The state must be one of the seven in the table, since GetTurnelement returns null for
        // any other state.
        currentAudio = HKAudio.Play(GetTurnelement(_state).speakSound, 1f);
    }

    /// <summary>
    /// Stays empty until the first lookup triggers Init.
    /// </summary>
    Dictionary<HKPlayerState, HKTurnelement> turnElements = new Dictionary<HKPlayerState, HKTurnelement>();
    void Init()
    {
        // Clearing first keeps a repeated Init from throwing on duplicate keys in Add.
        turnElements.Clear();
        // Human has empty strings for both its effect and its sound.
        turnElements.Add(HKPlayerState.Human, new HKTurnelement
        {
            playerState = HKPlayerState.Human,
            avator = "HKSprite/HKHero/CH_H001_Man",
            spellIconIndex = 2,
            turnEffect = string.Empty,
            speakSound = string.Empty
        });
        turnElements.Add(HKPlayerState.Fire, new HKTurnelement
        {
            playerState = HKPlayerState.Fire,
            avator = "HKSprite/HKHero/CH_Evil_Fire_Suit01",
            spellIconIndex = 0,
            turnEffect = "FX/CH/CH_Holy_Fire/FX_CH_Holy_Fire_Trans_02",
            speakSound = "Sound_Spirit_Fire"
        });
        turnElements.Add(HKPlayerState.Light, new HKTurnelement
        {
            playerState = HKPlayerState.Light,
            avator = "HKSprite/HKHero/CH_Holy_Light_Siut03",
            spellIconIndex = 1,
            turnEffect = "FX/CH/CH_Holy_Light/FX_CH_Holy_Light_Trans",
            speakSound = "Sound_Spirit_Light"
        });
        turnElements.Add(HKPlayerState.Wind, new HKTurnelement
        {
            playerState = HKPlayerState.Wind,
            avator = "HKSprite/HKHero/CH_Holy_Wind",
            spellIconIndex = 2,
            turnEffect = "FX/CH/CH_Holy_Wind/FX_CH_Holy_Wind_Trans",
            speakSound = "Sound_Spirit_Wind"
        });
        turnElements.Add(HKPlayerState.Poison, new HKTurnelement
        {
            playerState = HKPlayerState.Poison,
            avator = "HKSprite/HKHero/CH_Evil_Du",
            spellIconIndex = 2,
            turnEffect = "FX/CH/CH_Evil_Du/FX_CH_Evil_Du_Trans",
            speakSound = "Sound_Spirit_Poison"
        });
        turnElements.Add(HKPlayerState.Ice, new HKTurnelement
        {
            playerState = HKPlayerState.Ice,
            avator = "HKSprite/HKHero/CH_Holy_Ice",
            spellIconIndex = 2,
            turnEffect = "FX/CH/CH_Holy_Ice/FX_CH_Holy_Ice_Trans",
            speakSound = "Sound_Spirit_Ice"
        });
        turnElements.Add(HKPlayerState.Thunder, new HKTurnelement
        {
            playerState = HKPlayerState.Thunder,
            avator = "HKSprite/HKHero/CH_Evil_Bolt",
            spellIconIndex = 2,
            turnEffect = "FX/CH/CH_Evil_Bolt/FX_CH_Evil_Bolt_Trans",
            speakSound = "Sound_Spirit_Thunder"
        });
    }
    public HKTurnelement GetTurnelement(HKPlayerState _state)
    {
        // An empty table means Init has not yet run, so the first lookup builds all seven entries.
        if(turnElements.Count<=0)
        {
            Init();
        }
        HKTurnelement ret = null;
        // Yields null for None or any unlisted state.
        if(turnElements.TryGetValue(_state,out ret))
        {
           return ret;
        }
        return null;
    }
    //设置MagicColumBtn的魔法书项
    public void SetStateToColum(HKPlayerState _state)
    {
        // Needs a current toggle to be set; casting to byte wraps indexes above 255, so 256
        // becomes 0.
        int index = HKUITurnedWindowLeftToggle.current.MyIndex;
        HKRequestManager.getInstance().reqSetSateColumn(_state, (byte)index);
        HKDebug.Error("异常协议", "HKDEBUG");
    }
    //刷新转生窗口
    public void SetState_Back()
    {
        // Redraws the window so it reflects the current turn data.
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().UpdateWindow(HKUIDefine.WindowType.TrunedWindow);
    }
    //获取转生窗口中按钮
    public string GetOneOpenButton()
    {
        HKUITurnedWindow window = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKUITurnedWindow>(HKUIDefine.WindowType.TrunedWindow, false);
        if(window==null||!window.IsOpen)
        {
            HKDebug.Error("新手引导在页面没有开启时调用了获取Button方法", "HKDEBUG");
            return string.Empty;
        }
        for (int i = 0; i < window.StateButtons.Length; i++)
        {
            HKUITurnedWindowLeftToggle temp = window.StateButtons[i];
            // Buttons are checked in array order; if button 0 is locked and button 1 holds Fire,
            // the result is button 1's GameObject name.
            if (!temp.isLock&&temp.occ!=HKSpriteDefine.HKPlayerState.None)
            {
                return temp.gameObject.name;
            }
        }
        return string.Empty;
    }
}
