/*
 * Renders one room's reward card. UpdateTitle tints the title and picks a box texture depending on
 * whether the room is below the current level. UpdateInfo rebuilds the grid of reward entries from
 * a room's coin, exp and items. BoxIcons needs four textures: indices 0 and 2 are used for rooms
 * at or beyond the current level, and 1 and 3 for rooms below it.
 */
using UnityEngine;

public class HKUIQueRomitRoomCard : MonoBehaviour
{
    public UIGrid grid; //网格组建节点，处理排序

    public HKUIQueRomitItem NumPre; //数字icon prefb

    public HKMaterialItem itemPre; //道具icon prefb

    public UISprite RoleIcon;

    public UITexture BoxIconUITexture;

    public Texture2D[] BoxIcons;

    public UILabel Title; //标题

    public bool defaultFlag = true;

    public void UpdateTitle(int _roomLv)
    {
        HKDebug.Log("显示密室奖励标题，传入层数：" + _roomLv + "当前层数：" +
                    HKSingletonMonoBehaviour<QueRomitManager>.GetInstance().Map.CurrentRoomLevel);
        // Example: with the current room at 3, cards 3 to 6 take the grey branch and cards 1 and 2
        // take the tinted one. Room 6 always uses the second texture of each pair.
        if (HKSingletonMonoBehaviour<QueRomitManager>.GetInstance().Map.CurrentRoomLevel <= _roomLv)
        {
            if (Title != null)
            {
                Title.color = new Color32(79, 79, 79, 255);
            }

            if (BoxIconUITexture != null)
            {
                if (_roomLv != 6)
                {
                    BoxIconUITexture.mainTexture = BoxIcons[0];
                }
                else
                {
                    BoxIconUITexture.mainTexture = BoxIcons[2];
                }
            }
        }
        else
        {
            if (Title != null)
            {
                Title.color = new Color32(175, 158, 131, 255);
            }

            if (BoxIconUITexture != null)
            {
                if (_roomLv != 6)
                {
                    BoxIconUITexture.mainTexture = BoxIcons[1];
                }
                else
                {
                    BoxIconUITexture.mainTexture = BoxIcons[3];
                }
            }
        }
    }

    /// <summary>
    /// 更新信息
    /// </summary>
    /// <param name="_room"></param>
    public void UpdateInfo(HKQueRomitRewardItem _room, int _roomLv)
    {
        // Old entries are destroyed first, so repeated calls never stack rewards.
        HKFindTools.DestoryAllChildren(grid.transform);

        // Coin and exp entries are added only when nonzero, before one HKMaterialItem per item.
        if (_room.Coin != 0)
        {
            var _itemPre = NGUITools.AddChild(grid.gameObject, NumPre.gameObject);
            var _up = _itemPre.GetComponent<HKUIQueRomitItem>();
            _up.UpdateInfo(true, _room.Coin);
            _itemPre.SetActive(true);
        }

        if (_room.Exp != 0)
        {
            var _itemPre = NGUITools.AddChild(grid.gameObject, NumPre.gameObject);
            var _up = _itemPre.GetComponent<HKUIQueRomitItem>();
            _up.UpdateInfo(false, _room.Exp);
            _itemPre.SetActive(true);
        }

        foreach (var t in _room.Items)
        {
            var _itemPre = NGUITools.AddChild(grid.gameObject, itemPre.gameObject);
            var _up = _itemPre.GetComponent<HKMaterialItem>();
            _up.SetData(t);
            _itemPre.SetActive(true);
        }

        // Asks the grid to re-lay out its rebuilt children on its next update.
        grid.repositionNow = true;
    }
}
