/*
 * Base for mercenary sub-panels: InitData stores the owning window, and subclasses override the
 * empty Show and Hide.
 */
using GameCoreLib;
using UnityEngine;

public class HKUIMercenBaseUI : MonoBehaviour
{
    [HideInInspector]
    public HKUIMercenWindowManager parentWin;


    public void InitData(HKUIMercenWindowManager _parentWin)
    {
        this.parentWin = _parentWin;
    }

    public virtual void Show(HKUIMercensListItemModel _data)
    {
    }

    public virtual void Hide()
    {
    }
}
