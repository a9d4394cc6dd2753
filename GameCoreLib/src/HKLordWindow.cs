using System;
using CatLib;
using ElnoDex;
using GameCoreLib;
using UnityEngine;

/// <summary>
/// The loading window: a background picture, a tip and a progress bar that follows the
/// "loading_update_progress" event while the window is open.
/// </summary>
[HKUITypeDefine(WindowType = HKUIDefine.WindowType.Lord, LayerType = WindowLayerType.Tips)]
public class HKLordWindow : HKUIWindowBase
{
    public UILabel TipsLabel;
    public UILabel TitleLabel;
    public UITexture BgTexture;
    public UISlider ProgressBar;

    private Action onFinish;

    /// <summary>
    /// Sets the title, tip and background picture (from the loading pictures) and the call made
    /// when the progress reaches 1. Null leaves a part as it is.
    /// </summary>
    public void Init(Action _onFinish, string _title, string _tip, string _bgName)
    {
        onFinish = _onFinish;
        if (null != _title && null != TitleLabel)
        {
            TitleLabel.text = _title;
        }
        if (null != _tip && null != TipsLabel)
        {
            TipsLabel.text = _tip;
        }
        if (null != _bgName && null != BgTexture)
        {
            BgTexture.mainTexture = HKResLoad.GetInstance().Load(_bgName, true, AssetBundleType.Texture, "HKAtlas_N/Pics") as Texture;
        }
    }

    public override void OnOpen()
    {
        base.OnOpen();
        App.Make<IEventComponent>().AddGlobleEventListener(this, "loading_update_progress", new Action<object>(OnProgress));
    }

    public override void OnClose()
    {
        base.OnClose();
        App.Make<IEventComponent>().RemoveGlobleEventListener(this, "loading_update_progress");
    }

    private void OnProgress(object _progress)
    {
        float progress = Convert.ToSingle(_progress);
        if (null != ProgressBar)
        {
            ProgressBar.value = progress;
        }
        if (progress >= 1f && null != onFinish)
        {
            Action callback = onFinish;
            onFinish = null;
            callback();
        }
    }
}
