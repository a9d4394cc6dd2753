/*
 * A rank icon in the rank screen: SetData shows a table row's icon, grays it while the row's level
 * is above the manager's CurrLevel, and clears the selection frame; a click passes the item to
 * whatever handler is stored in mClick.
 */
using UnityEngine;





/// <summary>
/// 军衔界面军衔图标item
/// </summary>
public class HKUIPeeragIconItem : MonoBehaviour
{
    public UISprite peeragIcon;
    public UISprite selectBg;
    public UISprite grayBg;



    public delegate void ItemClick(HKUIPeeragIconItem _item);
    [HideInInspector]
    public ItemClick mClick;
    public table_juewei_new data;
    


    public void SetData(table_juewei_new _data)
    {
        data = _data;
        HKIconManager.SetImage(peeragIcon, HKAtlasDefine.Peerag_ICON_N, data.icon);
        SetGrayed(data.level > HKSingletonMonoBehaviour<HKPeeragDataManager>.GetInstance().CurrLevel );
        SetSelected(false);
    }

    public void SetSelected(bool _isSelected)
    {
        selectBg.gameObject.SetActive(_isSelected);
    }


    public void SetGrayed(bool _isGrayed)
    {
        grayBg.gameObject.SetActive(_isGrayed);
        CommonTools.SetSpriteBlack(peeragIcon, _isGrayed);
    }



    /// <summary>
    /// Does nothing if no handler was assigned.
    /// </summary>
    private void OnClick()
    {
        if (mClick != null)
        {
            mClick(this);
        }
    }

}
