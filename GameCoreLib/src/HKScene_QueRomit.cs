using System;

/// <summary>
/// State of the HKScene_QueRomit scene (the dice board, loaded by the map reply C101602): on
/// entering, the city's window closes, the piece is placed on its cell (QueRomitManager.Init) and
/// the board's window opens; loading ends at once. Leaving closes the board's window.
/// </summary>
public class HKScene_QueRomit : HKSceneStateBaseModel
{
    public override void EnterScene(string _nextName = null, Action _loadEndEvent = null)
    {
        base.EnterScene(_nextName, _loadEndEvent);
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.QueromitCityWindow);
        HKSingletonMonoBehaviour<QueRomitManager>.GetInstance().Init();
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.QueRomitWindow);
        if (_loadEndEvent != null)
        {
            _loadEndEvent();
        }
    }

    public override void ExitScene()
    {
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.QueRomitWindow);
        base.ExitScene();
    }
}
