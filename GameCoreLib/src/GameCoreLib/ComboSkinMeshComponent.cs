/*
 * Dresses an entity's skeleton from item model data. It keeps, per body position, the
 * SkinnedMeshRenderers to merge, then hands the whole map to AppSkinMeshCombo. The ComboSuit
 * overloads read fashion rows filtered by dynamic property 100001 and resolve them to item model
 * ids. Combo turns ids or model rows into avatar strings, and ChangeClothByAvatar clears the
 * positions those avatars use, refills them through SetAvatar and merges the map again.
 * UnloadPosition and Clear edit the same map and re-merge, so each merge covers every position
 * still held. OnStart must have run first so the skeleton and property component are set.
 */
using System.Collections.Generic;
using CatLib;
using ElnoDex;
using UnityEngine;
using XLua;

namespace GameCoreLib
{
    [Hotfix]
    public class ComboSkinMeshComponent : AComponent, IComboSkinMesh
    {
        /// <summary>
        /// GameObject of the IGameObject component's cached transform. It is null before OnStart,
        /// when that transform is missing, and after Dispose; the Combo overloads then log and
        /// stop.
        /// </summary>
        GameObject skeleton;
        IDynamicProperties dynamicPropertyComponent;
        /// <summary>
        /// Scratch list reused across calls. It is cleared before each use and copied with ToArray
        /// before being passed on.
        /// </summary>
        readonly List<string> avatarListTemp = new List<string>();
        readonly List<int> idsTemp = new List<int>();
        /// <summary>
        /// The key is the position from GetPositionByAvatar, and the list holds every renderer
        /// added at that position by the latest merge that used it.
        /// </summary>
        readonly Dictionary<int, List<SkinnedMeshRenderer>> skinMeshRenderers = new Dictionary<int, List<SkinnedMeshRenderer>>();
        public override void OnStart()
        {
            base.OnStart();
            var goComponent = GetComponent<IGameObject>();
            if (null == goComponent)
            {
                HKLogger.Error(this, "缺少目标对象组件，无法处理合并操作");
                return;
            }
            if (null != goComponent.CacheTransform)
            {
                skeleton = goComponent.CacheTransform.gameObject;
            }
            dynamicPropertyComponent = this.GetComponent<IDynamicProperties>();
            if(null == dynamicPropertyComponent)
            {
                // Logging does not stop start-up, so skeleton can be set while this field stays
                // null.
                HKLogger.Error(this, "动态属性组件获取失败" + this.Entity.Id);
            }
        }

        
        /// <summary>
        /// 套装组合
        /// </summary>
        /// <param name="_fashionId"></param>
        public void ComboSuit(int _fashionId)
        {
            // Property 100001 defaults to 0 and is used as the occupation filter of the fashion
            // query.
            int _occCfg = dynamicPropertyComponent.Get(100001, 0);
            table_fashion _fashionCfg = App.Make<MainScene>().GetComponent<AppDBSqlComponent>().Query<table_fashion>(
                string.Format("select * from fashion where occupation = {0} and id = {1}", _occCfg, _fashionId));
            if (null == _fashionCfg)
            {
                return;
            }

            table_item_model _itemModelCfg = App.Make<MainScene>().GetComponent<AppDBSqlComponent>().Query<table_item_model>(
            string.Format(@"select * from item_model where id = {0}", _fashionCfg.item_model_id));
            if (null != _itemModelCfg)
            {
                // kind_param is split into ids, and Combo looks each one up again in item_model.
                // A kind_param of "0" merges the model id itself.
                int[] itemIds = _itemModelCfg.kind_param == "0"
                    ? new int[] { _fashionCfg.item_model_id }
                    : App.Make<StringUtil>().SplitIds(_itemModelCfg.kind_param);
                // The ids pass through idsTemp unchanged and in SplitIds order.
                idsTemp.Clear();
                for (int i = 0; i < itemIds.Length; ++i)
                {
                    idsTemp.Add(itemIds[i]);
                }
                Combo(idsTemp.ToArray());
            }
        }

        /// <summary>
        /// 套装组合
        /// </summary>
        /// <param name="_fashionSuitId"></param>
        /// <param name="_grade"></param>
        public void ComboSuit(int _fashionSuitId,int _grade)
        {
            int _occCfg = dynamicPropertyComponent.Get(100001, 0);
            // Every fashion row of this occupation, suit and grade contributes, so one suit can
            // dress several positions in a single merge.
            List<table_fashion> _fashionCfgs = App.Make<MainScene>().GetComponent<AppDBSqlComponent>().QueryArray<table_fashion>(
                string.Format("select * from fashion where occupation = {0} and suit_id = {1} and grade = {2}", _occCfg, _fashionSuitId, _grade));
            if (null != _fashionCfgs && _fashionCfgs.Count > 0)
            {
                List<int> _itemModelIds = new List<int>();
                for(int i = 0; i < _fashionCfgs.Count; i ++)
                {
                    var _fashionCfg = _fashionCfgs[i];
                    // Null rows, and rows whose item model is missing, are skipped rather than
                    // failing the whole suit.
                    if (null == _fashionCfg)
                    {
                        continue;
                    }
                    table_item_model _itemModelCfg = App.Make<MainScene>().GetComponent<AppDBSqlComponent>().Query<table_item_model>(
                        string.Format("select * from item_model where id = {0}", _fashionCfg.item_model_id));
                    if (null == _itemModelCfg)
                    {
                        continue;
                    }
                    if (_itemModelCfg.kind_param == "0")
                    {
                        // kind_param "0" merges the model id itself; otherwise its id list is
                        // appended in order. Example: one row with "0" for model 7 and one listing
                        // 11 and 12 give Combo(7, 11, 12).
                        _itemModelIds.Add(_fashionCfg.item_model_id);
                    }
                    else
                    {
                        int[] itemIds = App.Make<StringUtil>().SplitIds(_itemModelCfg.kind_param);
                        _itemModelIds.AddRange(itemIds);
                    }
                }

                // If every row was skipped, the array is empty and Combo returns without merging
                // or logging.
                Combo(_itemModelIds.ToArray());
            }
            else
            {
                HKLogger.Error(this, string.Format("无法获取时装数据，换装失败 occ = {0} suit_id = {1} grade = {2}", _occCfg, _fashionSuitId, _grade));
            }
        }

        public void UnloadPosition(int _pos)
        {
            int _occCfg = dynamicPropertyComponent.Get(100001, 0);
            if (null != skeleton)
            {
                // Removing a position that was never filled changes nothing, and the re-merge
                // still runs with the remaining positions.
                skinMeshRenderers.Remove(_pos);
                App.Make<MainScene>().GetComponent<AppSkinMeshCombo>().Combo(skeleton, skinMeshRenderers, _occCfg);
            }
        }

        public void Clear()
        {
            int _occCfg = dynamicPropertyComponent.Get(100001, 0);
            if (null != skeleton)
            {
                // The merge is still called, with an empty map.
                skinMeshRenderers.Clear();
                App.Make<MainScene>().GetComponent<AppSkinMeshCombo>().Combo(skeleton, skinMeshRenderers, _occCfg);
            }
        }

        /// <summary>
        /// 基于item id合并
        /// </summary>
        /// <param name="_itemIds"></param>
        public void Combo(params int[] _itemIds)
        {
            if (null == skeleton)
            {
                HKLogger.Error(this, "换装骨架已经被销毁，无法换装");
                return;
            }
            // Stops an empty params call such as Combo() before the scratch list is touched.
            if (_itemIds.Length <= 0)
            {
                return;
            }

            avatarListTemp.Clear();
            if (_itemIds.Length > 0)
            {
                for (int i = 0; i < _itemIds.Length; i++)
                {
                    int _id = _itemIds[i];
                    table_item_model _itemModelCfg = App.Make<MainScene>().GetComponent<AppDBSqlComponent>().Query<table_item_model>(
                    string.Format(@"select * from item_model where id = {0}", _id));
                    // Ids with no item_model row are dropped. If none resolve, avatarListTemp is
                    // empty and ChangeClothByAvatar logs and returns.
                    if (null != _itemModelCfg)
                    {
                        avatarListTemp.Add(_itemModelCfg.avatar);
                    }
                }

            }
            ChangeClothByAvatar(skeleton, dynamicPropertyComponent.Get(100001, 0), avatarListTemp.ToArray());
        }


        /// <summary>
        /// 基于模型表数据换装
        /// </summary>
        /// <param name="_itemModels"></param>
        public void Combo(params table_item_model[] _itemModels)
        {
            if (null == skeleton)
            {
                HKLogger.Error(this, "换装骨架已经被销毁，无法换装");
                return;
            }
            if (_itemModels.Length <= 0)
            {
                return;
            }

            avatarListTemp.Clear();
            if (_itemModels.Length > 0)
            {
                for (int i = 0; i < _itemModels.Length; i++)
                {
                    table_item_model _itemModel = _itemModels[i];
                    // Model rows are used as given, without a database lookup, and null entries
                    // are skipped.
                    if (null != _itemModel)
                    {
                        avatarListTemp.Add(_itemModel.avatar);
                    }
                }

            }
            ChangeClothByAvatar(skeleton, dynamicPropertyComponent.Get(100001, 0), avatarListTemp.ToArray());
        }

        public override void Dispose()
        {
            // Clearing skeleton makes later Combo, UnloadPosition and Clear calls stop before they
            // touch the map or merge.
            skeleton = null;
            avatarListTemp.Clear();
            skinMeshRenderers.Clear();
            base.Dispose();
        }

        void SetAvatar(string _avatar)
        {
            if (string.IsNullOrEmpty(_avatar))
            {
                return;
            }

            // An avatar may name several parts joined by '&', and all of them go to the one
            // position computed from the whole string. Example: "a&b" at position 3 appends the
            // renderers of "a" and "b" to list 3.
            string[] accAvatarArray = _avatar.Split(new char[] { '&' });
            int _pos = App.Make<MainScene>().GetComponent<AppSkinMeshCombo>().GetPositionByAvatar(_avatar);
            if (accAvatarArray.Length > 0)
            {                
                for (int arri = 0; arri < accAvatarArray.Length; arri++)
                {
                    string _accAvatar = accAvatarArray[arri];
                    // The check sits inside the loop but depends only on the whole string, so a
                    // position of -1 adds nothing for any part.
                    if (_pos == -1)
                    {
                        HKLogger.Error(this, "avatar 位置获取失败 无法换装 = " + _accAvatar);
                        return;
                    }
                    SkinnedMeshRenderer _skinMeshRenderer = App.Make<MainScene>().GetComponent<AppSkinMeshCombo>().GetSkinMeshRenderer(_accAvatar);
                    // A position not yet in the map gets a new list. A second avatar for the same
                    // position in the same call appends to that list, because clearing happened
                    // before any SetAvatar ran.
                    if (!skinMeshRenderers.ContainsKey(_pos))
                    {
                        List<SkinnedMeshRenderer> _skinList = new List<SkinnedMeshRenderer>();
                        _skinList.Add(_skinMeshRenderer);
                        skinMeshRenderers.Add(_pos, _skinList);
                    }
                    else
                    {
                        List<SkinnedMeshRenderer> _skinList = skinMeshRenderers[_pos];
                        _skinList.Add(_skinMeshRenderer);
                    }
                }
                
            }
        }

        /// <summary>
        /// 通过avatar换装
        /// </summary>
        /// <param name="_skeleton">挂靠骨骼</param>
        /// <param name="_occ">职业信息</param>
        /// <param name="_avatarArrray">皮肤信息列表</param>
        void ChangeClothByAvatar(GameObject _skeleton, int _occ, params string[] _avatarArrray)
        {
            // An empty array here also ends the Combo overloads when no avatar could be resolved.
            if (null == _avatarArrray || _avatarArrray.Length <= 0)
            {
                HKLogger.Error(this, "换装avatar数据不完整，无法换装");
                return;
            }
            // Positions used by the new avatars drop their earlier renderers first.
            for (int i = 0; i < _avatarArrray.Length; i++)
            {
                if (!string.IsNullOrEmpty(_avatarArrray[i]))
                {
                    skinMeshRenderers.Remove(App.Make<MainScene>().GetComponent<AppSkinMeshCombo>().GetPositionByAvatar(_avatarArrray[i]));
                }
            }
            // Every affected position is cleared before any is refilled. This lets several avatars
            // share one position in one merge, instead of the later one wiping the earlier.
            for (int i = 0; i < _avatarArrray.Length; i++)
            {
                string _avatar = _avatarArrray[i];
                SetAvatar(_avatar);
            }

            // The whole map is merged, so positions this call did not touch keep their earlier
            // renderers.
            App.Make<MainScene>().GetComponent<AppSkinMeshCombo>().Combo(_skeleton, skinMeshRenderers, _occ);
        }
    }
}
