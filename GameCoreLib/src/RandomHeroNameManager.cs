/*
 * Builds random character names from three JSON lists: boy names, girl names and name prefixes.
 * loadAllRandomHeroName runs during local config init. It reads each file's "RECORDS" array and
 * appends every record's "name" string to the matching list. getBoyName and getGrilName then join
 * a random prefix with a random given name. Calling the loader again appends to the lists and does
 * not replace them.
 */
using LitJson;
using System.Collections.Generic;
using System;

/// <summary>
/// 本地配置系统 - 角色名字
/// </summary>
[LocalConfigAttribute]
public class RandomHeroNameManager : DataBaseManager<RandomHeroNameManager, object>
{
    /// <summary>
    /// The readonly field fixes only the list reference; the loader still adds entries to it.
    /// </summary>
    readonly List<string> list_boy_name = new List<string>();

    readonly List<string> list_gril_name = new List<string>();

    readonly List<string> list_prefix_name = new List<string>();

    public override void LocalConfigInit()
    {
        // Base initialisation runs first, then the name files are loaded.
        base.LocalConfigInit();
        loadAllRandomHeroName();
    }
    /// <summary>
    /// 加载所有随机名字
    /// </summary>
    public void loadAllRandomHeroName(System.Action _loadFinishEvent = null)
    {
        // All three assets are checked before any parsing. A missing file logs an error and
        // returns while all lists are still unchanged.
        UnityEngine.TextAsset txtAssetGril = HKResLoad.GetInstance().Load("name_gril.json", false, AssetBundleType.json) as UnityEngine.TextAsset;
        if (null == txtAssetGril)
        {
            HKDebug.Error("不存在女孩名随机文件");
            return;
        }

        UnityEngine.TextAsset txtAssetBoy = HKResLoad.GetInstance().Load("name_boy.json", false, AssetBundleType.json) as UnityEngine.TextAsset;
        if (null == txtAssetBoy)
        {
            HKDebug.Error("不存在男孩名随机文件");
            return;
        }

        UnityEngine.TextAsset txtAssetPrefix = HKResLoad.GetInstance().Load("name_prefix.json", false, AssetBundleType.json) as UnityEngine.TextAsset;
        if (null == txtAssetPrefix)
        {
            HKDebug.Error("不存在前缀名随机文件");
            return;
        }

        JsonData jdMonsterBoy = JsonMapper.ToObject(txtAssetBoy.ToString());
        JsonData boyData = jdMonsterBoy["RECORDS"];
        for (int i = 0; i < boyData.Count; i++)
        {
            JsonData itemData = boyData[i];
            list_boy_name.Add((string)itemData["name"]);
        }



        JsonData jdMonsterGirl = JsonMapper.ToObject(txtAssetGril.ToString());
        JsonData girlData = jdMonsterGirl["RECORDS"];
        for (int i = 0; i < girlData.Count; i++)
        {
            JsonData itemData = girlData[i];
            list_gril_name.Add((string)itemData["name"]);
        }

        JsonData jdMonsterPrefix = JsonMapper.ToObject(txtAssetPrefix.ToString());
        JsonData prefixData = jdMonsterPrefix["RECORDS"];
        for (int i = 0; i < prefixData.Count; i++)
        {
            JsonData itemData = prefixData[i];
            list_prefix_name.Add((string)itemData["name"]);
        }

        // The callback runs only after all three lists are filled; the early returns skip it.
        if(_loadFinishEvent != null)
        {
            _loadFinishEvent();
        }
    }

    public string getBoyName()
    {
        Random r = new Random();
        // With bUsePrefix true, the result is a prefix followed by a boy name. For example, 3
        // prefixes and 5 boy names give 15 possible results.
        bool bUsePrefix = true;
        string strName = string.Empty;
        if (bUsePrefix)
        {
            // Random.Next(0, n) yields 0 to n-1. With an empty list it returns 0, and indexing
            // then throws ArgumentOutOfRangeException.
            int nPrefix = r.Next(0, list_prefix_name.Count);
            strName = list_prefix_name[nPrefix];
        }
        else
        {
            int nOldBoyIndex = r.Next(0, list_boy_name.Count);
            strName = list_boy_name[nOldBoyIndex];
        }
        // The given name is drawn independently of the prefix index.
        int nRealBey = r.Next(0, list_boy_name.Count);
        strName += list_boy_name[nRealBey];
        return strName;
    }

    /// <summary>
    /// Works like getBoyName but draws the given name from the girl list; the prefix list is
    /// shared.
    /// </summary>
    public string getGrilName()
    {
        Random r = new Random();
        bool bUsePrefix = true;
        string strName = string.Empty;
        if (bUsePrefix)
        {
            int nPrefix = r.Next(0, list_prefix_name.Count);
            strName = list_prefix_name[nPrefix];
        }
        else
        {
            int nOldBoyIndex = r.Next(0, list_gril_name.Count);
            strName = list_gril_name[nOldBoyIndex];
        }
        int nRealBey = r.Next(0, list_gril_name.Count);
        strName += list_gril_name[nRealBey];
        return strName;
    }

}
