/*
 * Describes an arena opponent's look and gear and applies it to a player object. CreatePlayerData
 * must run first: its GetFashionEquip call fills the ShowFashion* fields through out parameters.
 * RefershEquipEffect later reads those fields. ChangePlayerCloth rebuilds the outfit from the
 * HKPlayerData already attached to the player.
 */
using System.Collections.Generic;
using UnityEngine;
using XLua;
using System.Linq;

namespace HKJingJiChang1V1Define
{
    public class RoelInfo
    {
        public string Name;
        public long Power;
        public int Level;
        public int occ;
        public string avatar;
        public string fashion;
        public int WingID;
        public byte wingStart;
        public int shenbingID;
        public int gem_lv;
        public int strengthen_lv;
        /// <summary>
        /// Filled by CreatePlayerData through out parameters, not by callers.
        /// </summary>
        public HKFashionEquipVo ShowFashionWeapon;
        public HKFashionEquipVo ShowFashionCoat;
        public HKFashionEquipVo ShowFashionHand;
        public HKFashionEquipVo ShowFashionWing;

        /// <summary>
        /// Copies the scalar fields into a new HKPlayerData. Level is narrowed to short to fit the
        /// target field. Equipment items are derived from the avatar string and fashion equips from
        /// the fashion string.
        /// </summary>
        public HKPlayerData CreatePlayerData()
        {
            var playData = new HKPlayerData
            {
                m_name = this.Name,
                level = (short) this.Level,
                occupation = this.occ,
                avatarid = this.avatar,
                fashion = this.fashion,
                WingId = this.WingID,
                WingGridIndex = this.wingStart,
                DeityWeapon = this.shenbingID,
                items = CommonTools.GetEquipItems(avatar),
                fashionEquips =
                    CommonTools.GetFashionEquip(this.fashion, out ShowFashionWeapon, out ShowFashionCoat,
                        out ShowFashionHand)
            };
            return playData;
        }

        /// <summary>
        /// A null player is ignored. Otherwise the wing is forced visible, the three fashion slots
        /// cached by CreatePlayerData are assigned, and equipment effects are rebuilt from
        /// strengthen_lv and gem_lv on the player's own GameObject.
        /// </summary>
        public void RefershEquipEffect(HKPlayerL _playerL)
        {
            if (null == _playerL)
            {
                return;
            }

            HKPlayerL.WingShowOrHide(_playerL.transform, _playerL.WingData, true);
            _playerL.FashionCoat = ShowFashionCoat;
            _playerL.FashionWeapon = ShowFashionWeapon;
            _playerL.FashionHand = ShowFashionHand;
            _playerL.RefershEquipmentFX(strengthen_lv,gem_lv, _playerL.gameObject);
        }
        /// <summary>
        /// Merges the models of equipped items, then the fashion equips, into one list.
        /// ReplaceFashionEquip may rewrite that list through ref before it is handed to ChangeCloth
        /// as an array.
        /// </summary>
        public void ChangePlayerCloth(HKPlayerL _playerL)
        {
            var _fashionEquip = new List<table_item_model>();
            var _items = _playerL.Data.items;
            for (int i = 0; i < _items.Count; i++)
            {
                _fashionEquip.Add(_items[i].itemModel);
            }

            var items = new List<HKFashionEquipVo>(_playerL.Data.fashionEquips);
            for (int i = 0; i < items.Count; i++)
            {
                _fashionEquip.Add(items[i].GetEquipModel());
            }

            if (null != _fashionEquip)
            {
                HKItemDataManager.GetInstance().ReplaceFashionEquip(ref _fashionEquip);
                HKClothManager.ChangeCloth(_playerL.gameObject, _fashionEquip.ToArray(), _playerL.Data);
            }
            else
            {
                HKClothManager.ChangeCloth(_playerL.gameObject, new table_item_model[0], _playerL.Data);
            }
        }
    }
}
