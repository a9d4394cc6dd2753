/*
 * Modal gambling window with two panels, a choice panel of two toggles and a result panel, both
 * driven by Map.GamblingType on QueRomitManager. OnOpen reads that shared value to pick the panel;
 * toggles call OnSelect, which writes it and swaps the two action buttons. Gambling sends the
 * request through the manager, SetResultData fills the result panel and plays its effect, and
 * CloseResultWindow hands closing back to the manager only after a one-second lock.
 */
using UnityEngine;
using GameCoreLib;

/// <summary>
/// 博弈窗口
/// </summary>
public class HKUIQueRomitGamblingToggle : MonoBehaviour
{
    public UILabel Title;
    public UISprite Grid;
    public QueRomitDefine.QRGamblingType    myType;
    public HKUIQueRomitGamblingWindow       window;

    /// <summary>
    /// When selected, the title and grid take the highlight colours; otherwise both go grey. Null
    /// parts are skipped.
    /// </summary>
    public void OnSelected(bool _isSelected)
    {
        if (_isSelected == true)
        {
            if (Title != null) Title.color = HKUIFontColor.NumColor32;
            if (Grid != null) Grid.color = Color.white;
        }
        else
        {
            if (Title != null) Title.color = HKUIFontColor.GreyWord;
            if (Grid != null) Grid.color = HKUIFontColor.GreyPic;
        }
    }

    private void OnClick()
    {
        window.OnSelect(myType);
    }
}

[HKUITypeDefine(WindowType = HKUIDefine.WindowType.QueRomitGamblingWindow, LayerType = WindowLayerType.ModalWindow)]
public class HKUIQueRomitGamblingWindow : HKUIWindowBase
{
    public HKUIButton[]                 Buttons;     //结束 加成 
    public HKUIQueRomitGamblingToggle[] Toggles;     //加成列表
    public GameObject[]                 Windows;     //加成窗口
    public UILabel                      ResultWindowDes;      //结果
    public ParticleSystem               ResultFx;             //结果窗口特效    
    public UILabel                      ResultTitle;          //标题

    /// <summary>
    /// Time.time of the last OnOpen, used to ignore result-close clicks during the first second.
    /// </summary>
    private float CloseLockTime = 0;

    public override void OnOpen()
    {
        if (HKSingletonMonoBehaviour<QueRomitManager>.GetInstance().Map.GamblingType == QueRomitDefine.QRGamblingType.None)
        {
            Windows[0].SetActive(true);
            Windows[1].SetActive(false);
            // With no stored type, passing None keeps it None, greys both toggles and shows
            // Buttons[1].
            OnSelect(QueRomitDefine.QRGamblingType.None);
        }
        else
        {
            Windows[0].SetActive(false);
            Windows[1].SetActive(true);
            ResultWindowDes.text = string.Empty;
            ResultFx.Clear();
        }

        CloseLockTime = Time.time;
    }


    public void SetResultData(string _title, string _str)
    {
        ResultTitle.text = _title;
        ResultWindowDes.text = _str;
        ResultFx.Play();
    }


    public void OnSelect(QueRomitDefine.QRGamblingType _type)
    {
        // Picking the type already stored clears it: with A stored, clicking A again gives None,
        // so a second click deselects.
        if(_type == HKSingletonMonoBehaviour<QueRomitManager>.GetInstance().Map.GamblingType)
        {
            _type = QueRomitDefine.QRGamblingType.None;
        }

        Toggles[0].OnSelected(_type == Toggles[0].myType);
        Toggles[1].OnSelected(_type == Toggles[1].myType);

        HKSingletonMonoBehaviour<QueRomitManager>.GetInstance().Map.GamblingType = _type;
        if (_type == QueRomitDefine.QRGamblingType.None)
        {
            Buttons[0].gameObject.SetActive(false);
            Buttons[1].gameObject.SetActive(true);
        }
        else
        {
            Buttons[0].gameObject.SetActive(true);
            Buttons[1].gameObject.SetActive(false);
        }
    }

    public void Gambling()
    {
        HKSingletonMonoBehaviour<QueRomitManager>.GetInstance().ReqGambling();
    }

    public void CloseResultWindow()
    {
        // Opened at 10.0, a click at 10.8 is ignored and a click at 11.2 goes through.
        if(Time.time - this.CloseLockTime > 1)
            HKSingletonMonoBehaviour<QueRomitManager>.GetInstance().CloseGamblingReultWindow();
    }
}
