/*
 * Dresses characters by combining skinned mesh parts onto a skeleton. Load stores the occupation
 * ids. InitDefaultSkinMeshRender then queries each occupation's base equipment and records, per
 * equipment position, the avatar paths whose renderer can be found; finding them fills the
 * renderer cache. Combo fills any position the caller left empty with those cached defaults and
 * hands every renderer to the combine service. An avatar path has the form model/child: the model
 * instance comes from the global pool and is searched for a child with that name.
 */
namespace GameCoreLib
{
    using CatLib;
    using Unity.Linq;
    using ElnoDex;
    using System.Collections.Generic;
    using System.Linq;
    using UnityEngine;
    using System;

    public class AppSkinMeshCombo : AComponent
    {
        // 职业队列的默认换装Map 表（一旦确定不在添加）
        private int[] defaultSkinOccIds;

        // 已经默认生成的换装数据表
        private readonly Dictionary<int, Dictionary<int, List<string>>> defaultSkinMeshRenderers
            = new Dictionary<int, Dictionary<int, List<string>>>();

        // 已经加载的SkinMeshRenderer资源池
        private readonly Dictionary<string, SkinnedMeshRenderer> skinMeshRenderersCachePool = new Dictionary<string, SkinnedMeshRenderer>();
        // 已经缓存的需要Instantiate的怪物模型池
        private readonly Dictionary<string,GameObject> cacheGameobjectsPool = new Dictionary<string, GameObject>();

        /// <summary>
        /// This single list is returned for every empty avatar path, so several positions can hold
        /// the same instance; it must stay empty.
        /// </summary>
        private readonly List<string> emptyMeshRenderers = new List<string>();

        public override void Load<A>(A _a)
        {
            base.Load(_a);
            // The value is kept only if it is an int[]. Anything else leaves the field null, and
            // InitDefaultSkinMeshRender then logs an error and returns.
            defaultSkinOccIds = _a as int[];
        }

        /// <summary>
        /// 初始化默认的SkinmeshRenderer
        /// </summary>
        public void InitDefaultSkinMeshRender()
        {
            if(null == defaultSkinOccIds || defaultSkinOccIds.Length <= 0)
            {
                HKLogger.Error(this, "默认皮肤队列数据为有误，无法初始化");
                return;
            }

            // Clearing lets the defaults be rebuilt. The Add below throws if the same occupation
            // id appears twice in the array.
            defaultSkinMeshRenderers.Clear();

            for (int index = 0; index < defaultSkinOccIds.Length; index++)
            {
                int occId = defaultSkinOccIds[index];
                // Only rows with step 0 and grade 1 for this occupation become defaults. The
                // database component caches the result by SQL text.
                List<table_item_model> tableItemModels = App.Make<MainScene>().GetComponent<AppDBSqlComponent>()
                    .QueryArray<table_item_model>(string.Format("select * from item_model where occupation_limit = {0}  and step = 0 and grade = 1", occId));
                //遍历当前的装备模型，缓存可用的部位
                Dictionary<int,List<string>> _skinMeshRenderArrays = GetDefaultSkinMeshRenderersByModels(tableItemModels);
                // A null map is stored when the occupation has no rows, and Combo then refuses to
                // combine for that occupation.
                defaultSkinMeshRenderers.Add(occId, _skinMeshRenderArrays);
            }
        }

        /// <summary>
        /// 缓存当前职业的默认MeshRender
        /// </summary>
        /// <param name="_itemModels"></param>
        private Dictionary<int,List<string>> GetDefaultSkinMeshRenderersByModels(List<table_item_model> _itemModels)
        {
            if(null == _itemModels || _itemModels.Count <= 0)
            {
                return null;
            }

            Dictionary<int, List<string>> skinMeshRenderArrays = new Dictionary<int, List<string>>();

            for (int index = 0; index < _itemModels.Count; index++)
            {
                table_item_model tableItem = _itemModels[index];
                if(null == tableItem)
                {
                    continue;
                }

                //获取avatar 的部位
                string avatarPath = tableItem.avatar;
                // Only the pieces that resolve to a renderer are kept. Two rows with the same
                // equipment_position make the Add below throw.
                List<string> skinMeshRenders = GetDefaultMoelItemSkinMeshRenderArray(avatarPath);

                //将默认的装备缓存上
                skinMeshRenderArrays.Add((int)tableItem.equipment_position,skinMeshRenders);

            }

            return skinMeshRenderArrays;
        }


        /// <summary>
        /// 检查有效数据的SkinMesh
        /// </summary>
        /// <param name="_path"></param>
        /// <returns></returns>
        private List<string> GetDefaultMoelItemSkinMeshRenderArray(string _path)
        {
            if (string.IsNullOrEmpty(_path))
            {
                return emptyMeshRenderers;
            }

            // Pieces are separated by '&'. For example, "A/B&A/C" keeps only "A/C" if model A has
            // no child B. Each piece that resolves is cached under its own string, which
            // GetDefaultSkinMeshRenderers later uses as the lookup key.
            string[] defaultSkinMeshs = _path.Split('&');
            List<string> skinMeshs = new List<string>(defaultSkinMeshs.Length);
            if (defaultSkinMeshs.Length > 0)
            {
                for (int index = 0; index < defaultSkinMeshs.Length; index++)
                {
                    SkinnedMeshRenderer skinMeshRenderer = GetSkinMeshRenderer(defaultSkinMeshs[index]);
                    if (null != skinMeshRenderer)
                    {
                        skinMeshs.Add(defaultSkinMeshs[index]);
                    }
                }
            }

            return skinMeshs;
        }

        public void Combo(GameObject _skeleton, Dictionary<int, List<SkinnedMeshRenderer>> _skinMeshRenderers, int _occ)
        {
            if (null == _skeleton)
            {
                HKLogger.Error(this, "换装骨骼为空，无法换装");
                return;
            }

            // InitDefaultSkinMeshRender must have run for this occupation and found rows for it.
            if (!defaultSkinMeshRenderers.ContainsKey(_occ) || null == defaultSkinMeshRenderers[_occ])
            {
                HKLogger.Error(this, "没有默认Skin配置，无法换装" + _occ);
                return;
            }

            Dictionary<int, List<string>> defaultSkinMeshRenderer = defaultSkinMeshRenderers[_occ];
            // 先赋值
            foreach (var item in defaultSkinMeshRenderer)
            {
                if (null == item.Value)
                {
                    HKLogger.Error(this, "默认avatar有null的情况，不能换装");
                    return;
                }

                // Positions the caller supplied keep the caller's renderers, and only missing
                // positions get defaults. The caller's dictionary is changed in place.
                if (!_skinMeshRenderers.ContainsKey(item.Key))
                {
                    List<SkinnedMeshRenderer> skinMeshRenderers = GetDefaultSkinMeshRenderers(item.Value);
                    _skinMeshRenderers.Add(item.Key, skinMeshRenderers);
                }
            }


            //然后换装
            List<SkinnedMeshRenderer> _comboAvatars = new List<SkinnedMeshRenderer>();
            // Every position's renderers are merged for a single combine call. If the total is
            // empty, the combine is skipped.
            foreach (KeyValuePair<int, List<SkinnedMeshRenderer>> item in _skinMeshRenderers)
            {
                _comboAvatars.AddRange(item.Value);
            }

            //换装
            if (_comboAvatars.Count > 0)
            {
                App.Make<HKComboSkinMesh>().Combo(_skeleton, _comboAvatars.ToArray());
            }
        }

        /// <summary>
        /// 获取当前默认装备的SkinMeshRenderer
        /// </summary>
        /// <param name="_paths"></param>
        /// <returns></returns>
        private List<SkinnedMeshRenderer> GetDefaultSkinMeshRenderers(List<string> _paths)
        {
            List<SkinnedMeshRenderer> tempDefaultSkinMeshRenders = new List<SkinnedMeshRenderer>();

            if (null == _paths)
            {
                return tempDefaultSkinMeshRenders;
            }

            for (int index = 0; index < _paths.Count; index++)
            {
                string path = _paths[index];
                if (!string.IsNullOrEmpty(path))
                {
                    SkinnedMeshRenderer temp = null;
                    // Only paths that are already cached are returned. Uncached paths are skipped
                    // and not loaded.
                    if (skinMeshRenderersCachePool.TryGetValue(path, out temp))
                    {
                        tempDefaultSkinMeshRenders.Add(temp);
                    }
                }
            }

            return tempDefaultSkinMeshRenders;
        }

        /// <summary>
        /// 根据装备名称获取装备渲染
        /// </summary>
        /// <param name="_avatar"></param>
        /// <returns></returns>
        public int GetPositionByAvatar(string _avatar)
        {
            // Returns -1 for an empty avatar or when no row matches.
            if (string.IsNullOrEmpty(_avatar))
            {
                return -1;
            }

            // Single quotes are doubled to keep the avatar inside the SQL literal; for example,
            // a'b becomes 'a''b'.
            table_item_model itemModel = App.Make<MainScene>().GetComponent<AppDBSqlComponent>()
                .Query<table_item_model>(string.Format("select * from item_model where avatar = '{0}'", _avatar.Replace("'", "''")));

            if (null != itemModel)
            {
                return (int)itemModel.equipment_position;
            }

            HKLogger.Error(this, "装备位置查询失败" + _avatar);
            return -1;
        }

        /// <summary>
        /// 旧日获取容器
        /// </summary>
        /// <param name="_fullName"></param>
        /// <returns></returns>
        public GameObject GetEquipPart(string _fullName)
        {
            SkinnedMeshRenderer body = HKClothManager.GetSigleItemByPath(_fullName, null);
            if (null != body)
            {
                // Creates a new GameObject, named after the path, that holds a static copy of the
                // renderer's mesh. The caller owns the new object.
                GameObject part = new GameObject();
                part.name = _fullName;
                MeshFilter meshFilter = part.AddComponent<MeshFilter>();
                MeshRenderer meshRenderer = part.AddComponent<MeshRenderer>();

                List<CombineInstance> tempCombines = new List<CombineInstance>();
                List<Material> tempMaterials = new List<Material>();

                for (int index = 0; index < body.sharedMesh.subMeshCount; index++)
                {
                    CombineInstance temp = new CombineInstance();
                    temp.mesh = body.sharedMesh;
                    temp.subMeshIndex = index;

                    tempCombines.Add(temp);
                }

                for (int index = 0; index < body.materials.Length; index++)
                {
                    Material mat = body.materials[index];
                    tempMaterials.Add(mat);
                }

                // One CombineInstance is built per submesh. mergeSubMeshes false keeps the
                // submeshes aligned with the material array, and useMatrices false applies no
                // transform.
                meshFilter.sharedMesh = new Mesh();
                (meshFilter.sharedMesh as Mesh).CombineMeshes(tempCombines.ToArray(), false, false);

                meshRenderer.materials = tempMaterials.ToArray();
                return part;
            }

            return null;
        }

        /// <summary>
        /// 从骨骼动画节点上获取蒙皮
        /// </summary>
        /// <param name="_fullName"></param>
        /// <returns></returns>
        public SkinnedMeshRenderer GetSkinMeshRenderer(string _fullName)
        {
            #region 校验逻辑
            if (string.IsNullOrEmpty(_fullName))
            {
                return null;
            }

            // Only the first '&' piece is used, and that piece is the cache key; for example,
            // "A/B&A/C" is resolved as "A/B".
            if (_fullName.Contains('&'))
            {
                _fullName = _fullName.Split('&')[0];
            }


            if (skinMeshRenderersCachePool.ContainsKey(_fullName))
            {
                return skinMeshRenderersCachePool[_fullName];
            }

            #endregion

            // The path must contain exactly one '/': model first, then child. Any other shape logs
            // an error and returns null.
            string[] skinMeshArray = _fullName.Split('/');
            if (skinMeshArray.Length == 2)
            {
                //获取chracter_01预设
                string sourceModelName = skinMeshArray[0];
                if (!string.IsNullOrEmpty(sourceModelName))
                {
                    GameObject sourceModel;
                    // 如果该类型的Source Model没有缓存，则这里自动加载个
                    if (!cacheGameobjectsPool.ContainsKey(sourceModelName))
                    {
                        // The model instance is taken from the global pool, which creates the pool
                        // if needed, and is kept in cacheGameobjectsPool. This class does not
                        // release it, so one instance per model name serves all later lookups.
                        sourceModel = App.Make<MainScene>().GetComponent<AppGloblePool>().GetFree(sourceModelName, true);
                        if (null != sourceModel)
                        {
                            cacheGameobjectsPool.Add(sourceModelName, sourceModel);
                        }
                    }
                    else
                    {
                        sourceModel = cacheGameobjectsPool[sourceModelName];
                    }

                    if (null == sourceModel)
                    {
                        return null;
                    }

                    // The match is on the exact name, and the first matching descendant is used.
                    GameObject targetModel = sourceModel.Descendants()
                        .FirstOrDefault(_child =>
                        {
                            return _child.name == skinMeshArray[1];
                        });

                    SkinnedMeshRenderer skinMeshRenderer = null;
                    if (null != targetModel)
                    {
                        skinMeshRenderer = targetModel.GetComponent<SkinnedMeshRenderer>();
                        if (null != skinMeshRenderer && !skinMeshRenderersCachePool.ContainsKey(_fullName))
                        {
                            skinMeshRenderersCachePool.Add(_fullName, skinMeshRenderer);
                        }
                    }

                    // Returns null when no such child exists or the child has no
                    // SkinnedMeshRenderer. Misses and failed model loads are not cached, so they
                    // are retried on the next call.
                    return skinMeshRenderer;
                }
            }
            else
            {
                HKLogger.Error(this, "换装格式资源格式有误 = " + _fullName);
            }

            return null;
        }
    }
}
