using System.Collections.Generic;

/// <summary>
/// CommonTools helpers for using items, description tips, element resistance, avatar models and
/// fashion, and the targets of other players' bullets in PVP.
/// </summary>
public static partial class CommonTools
{
    /// <summary>
    /// Rows of the model description table (table_model_desc) the code names. Nothing gives the
    /// row ids: the numbers are guesses.
    /// </summary>
    public static class ModelDescEnum
    {
        public const int GuildMercenHunDonate = 1;
    }

    /// <summary>
    /// Uses one of a bag item (the item quick tip and the item function list's "use"). A universal
    /// fragment (kind_universalFragments) lets the player choose one of its rewards first: its
    /// window sends the choice (100520).
    /// </summary>
    public static void UseItem(HKItemDataL _itemData)
    {
        if (_itemData == null)
        {
            return;
        }
        if (null != _itemData.itemModel && _itemData.itemModel.kind == HKItemDefine.kind_universalFragments)
        {
            HKUIItemUniversalFragmentsWindow window = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow<HKUIItemUniversalFragmentsWindow>(HKUIDefine.WindowType.ItemUniversalFragmentsWindow);
            if (null != window)
            {
                window.SetData(_itemData);
            }
            return;
        }
        HKSingletonMonoBehaviour<HKRoleItemManager>.GetInstance().reqUseItem(_itemData.itemModelId, 1);
    }

    /// <summary>
    /// Opens the description tip of a model_desc row; _openWinAction runs once it is open,
    /// _closeWinAction when it closes. A negative id opens nothing.
    /// </summary>
    public static void OpenDescTipWindow(int _descId, EventDelegate _openWinAction, EventDelegate _closeWinAction)
    {
        if (_descId < 0)
        {
            return;
        }
        table_model_desc desc = DataBaseManager<HKModelDescModelManager, table_model_desc>.GetInstance().GetModelDescTableById(_descId);
        if (desc == null)
        {
            return;
        }
        HKDescTipWindow window = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow<HKDescTipWindow>(HKUIDefine.WindowType.DescTipWindow);
        if (window == null)
        {
            return;
        }
        window.SetData(desc, _closeWinAction);
        if (_openWinAction != null)
        {
            _openWinAction.Execute();
        }
    }

    /// <summary>
    /// A sprite's resistance to an element: the element's reduction column (element_xxx_red).
    /// </summary>
    public static int GetElementDikang(HKSpriteData _data, int _element)
    {
        if (_data == null)
        {
            return 0;
        }
        switch ((HKSpriteDefine.HKElementDefine)_element)
        {
            case HKSpriteDefine.HKElementDefine.FIRE: return _data.element_fire_red;
            case HKSpriteDefine.HKElementDefine.THUNDER: return _data.element_thunder_red;
            case HKSpriteDefine.HKElementDefine.POISON: return _data.element_poison_red;
            case HKSpriteDefine.HKElementDefine.LIGHT: return _data.element_light_red;
            case HKSpriteDefine.HKElementDefine.ICE: return _data.element_ice_red;
            case HKSpriteDefine.HKElementDefine.WIND: return _data.element_wind_red;
        }
        return 0;
    }

    /// <summary>
    /// The worn equipment an avatar string lists (item ids, "id#id#...").
    /// </summary>
    public static List<table_item_model> ParseAvatar(string _avatarIds)
    {
        return DataBaseManager<HKItemDataManager, table_item_model>.GetInstance().GetItemDataByIds(_avatarIds);
    }

    /// <summary>
    /// The worn items those ids name, one of each, for a player's data (the 1v1 arena's role info).
    /// </summary>
    public static List<HKItemDataL> GetEquipItems(string _avatarIds)
    {
        List<HKItemDataL> items = new List<HKItemDataL>();
        foreach (table_item_model model in ParseAvatar(_avatarIds))
        {
            HKItemDataL item = new HKItemDataL();
            item.itemModelId = model.id;
            item.num = 1;
            item.inBody = true;
            items.Add(item);
        }
        return items;
    }

    /// <summary>
    /// A model instance by its avatar name (one per occupation when the name lists several,
    /// "a|b|c"): a monster-folder model, else a hero-folder one; null when neither loads.
    /// </summary>
    public static UnityEngine.GameObject GetModelObj(string _avatar)
    {
        string name = ParseStrForOcc(_avatar);
        if (string.IsNullOrEmpty(name))
        {
            return null;
        }
        HKLoadSpriteManager loader = HKSingletonMonoBehaviour<HKLoadSpriteManager>.GetInstance();
        UnityEngine.GameObject go = loader.LoadSpriteByName(name, SpriteLoadType.Monster);
        if (go == null)
        {
            go = loader.LoadSpriteByName(name, SpriteLoadType.Hero);
        }
        return go;
    }

    /// <summary>
    /// A reward's model: a role model (hero folder) when the avatar names one, else any model
    /// (GetModelObj).
    /// </summary>
    public static UnityEngine.GameObject GetRoleModelOrModelObj(string _avatar)
    {
        string name = ParseStrForOcc(_avatar);
        if (string.IsNullOrEmpty(name))
        {
            return null;
        }
        UnityEngine.GameObject go = HKSingletonMonoBehaviour<HKLoadSpriteManager>.GetInstance().LoadSpriteByName(name, SpriteLoadType.Hero);
        return go != null ? go : GetModelObj(_avatar);
    }

    /// <summary>
    /// In a many-player PVP scene a bullet of another player aims at the hero, the one player this
    /// client fights for (a reading of the name); elsewhere, or for the hero's own bullets, null,
    /// and the caller looks for the nearest enemy itself.
    /// </summary>
    public static HKSpriteL OtherPlayerFindTargetByMorePVP(HKSpriteL _owner)
    {
        if (_owner == null || !IsInMorePVP())
        {
            return null;
        }
        HKHeroL hero = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero;
        if (hero == null || ReferenceEquals(hero, _owner))
        {
            return null;
        }
        return hero;
    }

    /// <summary>
    /// The fashion pieces a fashion string lists, with the ones worn as weapon (position 11), coat
    /// (12) and hand (13) given out. The string is read as fashion ids "id#id#..." like the avatar
    /// string (a guess: no line of the code builds one); each piece's position is its item's
    /// equipment_position.
    /// </summary>
    public static List<HKFashionEquipVo> GetFashionEquip(string _fashionIds, out HKFashionEquipVo _weapon, out HKFashionEquipVo _coat, out HKFashionEquipVo _hand)
    {
        _weapon = null;
        _coat = null;
        _hand = null;
        List<HKFashionEquipVo> list = new List<HKFashionEquipVo>();
        foreach (string idStr in SplitString(_fashionIds, '#'))
        {
            int id;
            if (!int.TryParse(idStr, out id))
            {
                continue;
            }
            table_fashion model = DataBaseManager<HKFashionDataManager, table_fashion>.GetInstance().GetFashionById(id);
            if (model == null)
            {
                continue;
            }
            HKFashionEquipVo vo = new HKFashionEquipVo();
            vo.model = model;
            table_item_model item = DataBaseManager<HKItemDataManager, table_item_model>.GetInstance().GetItemDataById(model.item_model_id);
            vo.position = item != null ? item.equipment_position : 0;
            if (vo.position == 11)
            {
                _weapon = vo;
            }
            else if (vo.position == 12)
            {
                _coat = vo;
            }
            else if (vo.position == 13)
            {
                _hand = vo;
            }
            list.Add(vo);
        }
        return list;
    }

    /// <summary>
    /// Opens the item's tip window, with its action buttons when _showBtn.
    /// </summary>
    public static void ShowItemInfoWindow(int _itemId, bool _showBtn)
    {
        OpenItemTips(_itemId, _showBtn);
    }
}
