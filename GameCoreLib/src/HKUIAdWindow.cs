/*
 * Shows one or more small advertisement pictures in a modal window, one after another, chosen by
 * the hero's level. Picture names come '#'-separated from HKAdDataManager, and each close click
 * advances to the next picture. A missing texture is skipped. After the last picture the window
 * closes, records that ads were shown today and starts a guide.
 */
using System.Collections.Generic;
using System.Linq;
using GameCoreLib;
using UnityEngine;

//小广告界面
[HKUITypeDefineAttribute(WindowType = HKUIDefine.WindowType.LittleAdsWindow, LayerType = WindowLayerType.ModalWindow)]
public class HKUIAdWindow : HKUIWindowBase
{

    public GameObject CloseGo;
    public UITexture picTexture;
    private List<string> adsPicList=new List<string>();
    // Use this for initialization
    private void Start ()
    {
	    UIEventListener.Get(this.CloseGo).onClick = this.EventClick_CloseGo;
    }

    public override void OnOpen()
    {
        base.OnOpen();
        this.SetAdsData();
    }

    private void SetAdsData()
    {
        string picName =HKSingletonMonoBehaviour<HKAdDataManager>.GetInstance().GetShowAdPicsByLevel(HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.level);
        if (string.IsNullOrEmpty(picName))
        {
            this.CloseSelf();
        }
        else
        {
            // Split always yields at least one element, so a non-empty name gives a list such as
            // [a, b] for "a#b".
            string[] picsArray = picName.Split(new[] { '#' });
            if (picsArray.Length > 0)
            {
                this.adsPicList = picsArray.ToList();
                if (this.adsPicList.Count>0)
                {
                    this.SetAdPic(adsPicList[0]);
                }
            }        
        }
    }

    private void SetAdPic(string _pic)
    {
        // The head is removed before loading, so Check2ShowNext sees only what is still to show.
        // For [a, b], showing a leaves [b], the next click shows b and leaves [], and the click
        // after that closes the window.
        this.adsPicList.RemoveAt(0);
        Texture tex = Resources.Load<Texture>(@"Textures/LittleAds/"+ _pic);
        if (tex!=null)
        {
            this.picTexture.mainTexture = tex;
            this.picTexture.MakePixelPerfect();
        }   
        else
        {
            HKDebug.Error("加载广告图片没加载到:"+ @"Textures/LittleAds/"+ _pic);
            this.Check2ShowNext();
        }
    }

    private void EventClick_CloseGo(GameObject _go)
    {
        HKDebug.Log("zjzjzj CloseClick");
        this.Check2ShowNext();

    }

    private void Check2ShowNext()
    {
        if (this.adsPicList.Count>0)
        {
            this.SetAdPic(adsPicList[0]);
        }
        else
        {
            this.CloseSelf();
        }
    }

    private void CloseSelf()
    {
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.LittleAdsWindow, true);
        HKSingletonMonoBehaviour<HKAdDataManager>.GetInstance().SaveTodayShowedFlag();
    }

    public override void OnClose()
    {
        base.OnClose();
        HKSingletonMonoBehaviour<HKGuideManager>.GetInstance().StartGuide(1, -1);
    }
}
