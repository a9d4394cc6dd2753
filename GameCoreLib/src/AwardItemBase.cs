/*
 * One reward cell; clicking it opens the item info window for the id stored in i_ItemID.
 */
using UnityEngine;

public class AwardItemBase : MonoBehaviour 
{
    public UILabel l_NumName;  //数量
    public UISprite s_Icon;    //icon
    public UISprite s_Grade;
    public int i_ItemID;

    private void OnClick()
    {
        //显示道具信息
        CommonTools.ShowItemInfoWindow(i_ItemID);
    }
}
