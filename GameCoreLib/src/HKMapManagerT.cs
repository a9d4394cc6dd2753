/*
 * Reads the map table from map_config.json.json under GameResources.PathURL into a dictionary
 * keyed by map id. On request it loads a map's file and stores that map's record as the current
 * map. Init must run before LoadMap, which logs an error for unknown ids and leaves the current
 * map unchanged. DestoryMap passes cleanup to the HKMapLoad instance but keeps the current map
 * record.
 */
using System.Collections.Generic;
using System.Globalization;
using LitJson;
using UnityEngine;

public class HKMapManagerT : HKSingletonMonoBehaviour<HKMapManagerT>
{
    private Mapinfo mapInfo;
    private readonly Dictionary<int, Mapinfo> mapList = new Dictionary<int, Mapinfo>();
    private readonly HKMapLoad mapload = new HKMapLoad();

    public void Init()
    {
        var path = GameResources.PathURL + "map_config.json.json";
        var text = HKLocalFileLoad.ReadFileToStr(path);
        // When the file is missing or empty, mapList stays empty and every later LoadMap fails.
        if (string.IsNullOrEmpty(text))
        {
            HKDebug.Error("地图信息读取失败 Path = " + path, "HKDEBUG");
            return;
        }

        var data = JsonMapper.ToObject(text);
        var list = data["RECORDS"];
        for (var i = 0; i < list.Count; i++)
        {
            var item = list[i];

            var mapinfo = new Mapinfo();
            mapinfo.id = (int)item["map_id"];
            mapinfo.name = (string)item["map_name"];
            mapinfo.music = (string)item["map_music"];
            mapinfo.file = (string)item["map_file"];
            // The point is stored as "x:y:z" and parsed with invariant culture, so "10:0:-3.5"
            // gives (10, 0, -3.5) under any locale. Fewer than three parts throws.
            var strPoins = (string)item["borth_points"];
            var split = strPoins.Split(':');
            mapinfo.borthPoints = new Vector3(float.Parse(split[0], CultureInfo.InvariantCulture), float.Parse(split[1], CultureInfo.InvariantCulture), float.Parse(split[2], CultureInfo.InvariantCulture));
            // A repeated map_id makes Add throw, which stops loading the remaining records.
            mapList.Add(mapinfo.id, mapinfo);
        }
    }

    /// <summary>
    ///     加载地图(调用前请确认已经进入游戏)
    /// </summary>
    /// <param name="_mapId">地图表的地图ID</param>
    public void LoadMap(int _mapId)
    {
        Mapinfo info;
        if (mapList.TryGetValue(_mapId, out info))
        {
            mapInfo = info;
            mapload.mapLoad(3, info.file);
        }
        else
        {
            Debug.LogError("地图" + _mapId + "不存在不能加载");
        }
    }

    public Mapinfo GetCurrMapInfo()
    {
        return mapInfo;
    }

    public void DestoryMap()
    {
        mapload.Clean();
    }
}

public class Mapinfo
{
    public Vector3 borthPoints;
    public int id;
    public string music;
    public string name;

    public string file;
}
