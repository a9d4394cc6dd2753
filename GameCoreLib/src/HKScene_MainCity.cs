using System;
using UnityEngine;

/// <summary>
/// State of the HKScene_MainCity scene: on entering, it finds the city's fixed spots by their
/// object names (the holy light bath's effect, the statue the strongest player stands on), places
/// the hero, closes the fight windows, opens the city's HUD and tells the server the scene is
/// loaded; loading ends at once.
/// </summary>
public class HKScene_MainCity : HKSceneStateBaseModel
{
    /// <summary>
    /// The holy light bath's effect; null outside the city or when the scene has none.
    /// </summary>
    public static GameObject BathHolyLightFX;

    /// <summary>
    /// Where the strongest player's model stands.
    /// </summary>
    public static GameObject StatusWishModel;

    public override void EnterScene(string _nextName = null, Action _loadEndEvent = null)
    {
        base.EnterScene(_nextName, _loadEndEvent);
        BathHolyLightFX = GameObject.Find("BathHolyLightFX");
        StatusWishModel = GameObject.Find("StatusWishModel");
        // The city's spawn spot is in no line of the code (its scene isn't here): the origin.
        HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().HeroEnterMap(Vector3.zero);
        // The fight windows a stage or activity opened (OpenGuanQiaUI's list) close in the city;
        // the city's HUD opens those it shares with them again.
        foreach (HKUIDefine.WindowType fightWindow in HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GuanqiaUIList)
        {
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(fightWindow);
        }
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenCityMainUI();
        // The city's intro shows on the hero's first entry; the window records that it showed.
        if (!PlayerPrefs.HasKey(HKSpriteManager.heroId + "ShowFirstLoginMainCity")) HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.FirstLoginMainCityWindow);
        HKRequestManager.getInstance().reqConfirmSceneLoadComplete();
        if (_loadEndEvent != null)
        {
            _loadEndEvent();
        }
    }

    public override void ExitScene()
    {
        BathHolyLightFX = null;
        StatusWishModel = null;
        base.ExitScene();
    }
}
