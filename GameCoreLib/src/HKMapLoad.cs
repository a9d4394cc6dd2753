/*
 * Loads a map in stages through the shared HKWWWResouseLoad singleton, and each stage's callback
 * starts the next. First maptrans.json builds the root object and the child transforms. Then one
 * level bundle is loaded per layer up to the chosen level, then one material JSON per level
 * prefab, then every listed material bundle. When all material bundles are in, each level prefab
 * is instantiated, placed from the stored transforms, given materials by renderer path and
 * parented under the root. Every URL started is recorded so Clean can dispose it; mapLoad calls
 * Clean first, so only one map's state is held at a time.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using LitJson;
using UnityEngine;

public class HKMapLoad
{
    /// <summary>
    /// How many layer bundles maploadOver requests (level1 up to this); mapMaterialLoadOver
    /// compares its count of parsed JSONs against it.
    /// </summary>
    private int level = 1;
    //地底层3d地图
    public static int level1 = 1;
    //中间层3d地图
    public static int level2 = 2;
    //星空层3d地图
    public static int level3 = 3;

    /// <summary>
    /// Stage counter: set to 1 when maptrans.json arrives and raised once per level bundle;
    /// getProcess adds it to needLoadLevelNum.
    /// </summary>
    private int process;
    private string mapName;

    /// <summary>
    /// needLoadMaterialNum counts queued material URLs and readyLoadMaterialNum counts loaded ones;
    /// when they are equal, startReduction runs. needLoadLevelNum counts parsed level material
    /// JSONs.
    /// </summary>
    private int needLoadMaterialNum;
    private int readyLoadMaterialNum;
    private int needLoadLevelNum;

    private readonly string PathURL=GameResources.PathURL+"MapInfo/";

    private GameObject currMap;

    /// <summary>
    /// Child transforms from maptrans.json keyed by child name, each held as [position, euler
    /// rotation, scale].
    /// </summary>
    private Dictionary<string, Vector3[]> verctor3Map=new Dictionary<string, Vector3[]>(); 
    /// <summary>
    /// Text and level bundle URLs kept for disposal in Clean; material URLs live in
    /// materialListUrl, which is also the download queue.
    /// </summary>
    private HashSet<string> urllist =new HashSet<string>();
    private readonly List<string> materialListUrl=new List<string>();

    /// <summary>
    /// Level bundles are keyed by prefab name, which also names the level's material JSON; material
    /// bundles are keyed by main asset name; diction maps renderer path keys to their material path
    /// arrays.
    /// </summary>
    private Dictionary<string , AssetBundle> levelBundleMap=new Dictionary<string, AssetBundle>(); 
    private Dictionary<string,AssetBundle> materialAssetBundle=new Dictionary<string, AssetBundle>(); 
    private Dictionary<string, JsonData> diction =new Dictionary<string, JsonData>(); 
    public void mapLoad(int level, string mapName) {
        //清除上个地图
        Clean();
        this.mapName = mapName;
        this.level = level;
        string url = PathURL + mapName + "/maptrans.json";
        HKSingletonMonoBehaviour<HKWWWResouseLoad>.GetInstance().StartTxtDownload(url, maploadOver);
        urllist.Add(url);

    }

    public void Clean()
    {
        level = 0;
        process = 0;
        needLoadLevelNum = 0;
        needLoadMaterialNum = 0;
        readyLoadMaterialNum = 0;
        // Passing true also allows assets to be destroyed, and the removal happens at once rather
        // than at frame end.
        if (currMap!=null)
            GameObject.DestroyImmediate(currMap,true);
        verctor3Map.Clear();
        levelBundleMap.Clear();
        materialAssetBundle.Clear();
        diction.Clear();

        foreach (string url in urllist)
        {
            HKSingletonMonoBehaviour<HKWWWResouseLoad>.GetInstance().DisposeWWW(url);
        }
        urllist.Clear();
        foreach (string materialurl in materialListUrl)
        {
            HKSingletonMonoBehaviour<HKWWWResouseLoad>.GetInstance().DisposeWWW(materialurl);
        }
        materialListUrl.Clear();
    }

    /// <summary>
    /// 地图加载完毕
    /// </summary>
    /// <param name="assetbundle"></param>
    public void maploadOver(string assetbundle)
    {
        process = 1;
        // Expects name, position, rotation, scale and a childs array, where each child has its own
        // name and transform.
        JsonData jd = JsonMapper.ToObject(assetbundle);
        string name= (string) jd["name"];
        currMap = new GameObject(name);
        Vector3[] transformInfo = parseJsonToVector3(jd);
        currMap.transform.position = transformInfo[0];
        currMap.transform.rotation = Quaternion.Euler(transformInfo[1]);
        currMap.transform.localScale = transformInfo[2];

        for (int i = 0; i < jd["childs"].Count; i++)
        {
            Vector3[] childTransformInfo = parseJsonToVector3(jd["childs"][i]);
            // Dictionary.Add throws on a repeated child name.
            verctor3Map.Add((string)jd["childs"][i]["name"], childTransformInfo);
        }

        // With level 3 this requests level1, level2 and level3.assetbundle; each one arrives in
        // mapInfoLoacOver.
        for(int i=1;i<level+1;i++)
        {
            string assetBundleurl = PathURL + mapName + "/level" + i + ".assetbundle";
            HKSingletonMonoBehaviour<HKWWWResouseLoad>.GetInstance().StartAssetBundleDownload(assetBundleurl, mapInfoLoacOver);
            urllist.Add(assetBundleurl);
        }
    }

    /// <summary>
    /// 地图的prefab
    /// </summary>
    /// <param name="bundle"></param>
    private void mapInfoLoacOver(AssetBundle bundle)
    {
        process++;
        // The main asset must be a GameObject. Its name keys levelBundleMap and names the JSON
        // requested next, e.g. prefab Level2 leads to MapInfo/<map>/Level2.json.
        GameObject prefab = bundle.mainAsset as GameObject;
        //在获得具体地图材质信息
        levelBundleMap.Add(prefab.name, bundle);
        string txtUrl = PathURL + mapName + "/" + prefab.name + ".json";
        HKDebug.Log(txtUrl, "g", "HKDEBUG");
        HKSingletonMonoBehaviour<HKWWWResouseLoad>.GetInstance().StartTxtDownload(txtUrl, mapMaterialLoadOver);
        urllist.Add(txtUrl);
    }

    /// <summary>
    /// 地图材质信息loak
    /// </summary>
    /// <param name="txt"></param>
    private void mapMaterialLoadOver(string txt)
    {
        JsonData jd = JsonMapper.ToObject(txt);
        string name= (string) jd["name"];
        HKDebug.Log("heelo"+txt, "g", "HKDEBUG");
        //验证是不是我们需要的object
        AssetBundle needLoadBundle = null;
        // JSON whose name matches no loaded level prefab is ignored and does not count toward
        // needLoadLevelNum.
        if (!levelBundleMap.TryGetValue(name, out needLoadBundle))
        {
            return;
        }
        //解析需要下载的对象
        Dictionary<string, JsonData> object_needDic = jsonToDictionary(jd);
        //获取下载地址
        foreach (KeyValuePair<string,JsonData> kv in object_needDic)
        {
            for (int i = 0; i < kv.Value.Count; i++)
            {
                // Each entry lists one path per material slot; the path is both the cache key and
                // the bundle file name.
                string materialname = (string) kv.Value[i]["path"];
                //如果已经存在的不需要加载
                if (materialAssetBundle.ContainsKey(materialname))
                {
                    continue;
                }
                string url = PathURL + "Materials/"+materialname+".assetbundle";
                materialListUrl.Add(url);
                needLoadMaterialNum++;
            }
            // diction.Add throws if two levels share a key.
            diction.Add(kv.Key, kv.Value);

        }
        needLoadLevelNum++;
        //如果该层下载完毕，则开始加载材质
        if (needLoadLevelNum == level)
        {
            foreach (string url in materialListUrl)
            {
                HKSingletonMonoBehaviour<HKWWWResouseLoad>.GetInstance().StartAssetBundleDownload(url, materialLoadOver);
            }
        }

    }

    /// <summary>
    /// 获取进度
    /// </summary>
    /// <returns></returns>
    public float getProcess() {
        if (currMap == null)
        {
            return 0;
        }
        // Example: with level 2 and both JSONs parsed, process 3 plus needLoadLevelNum 2 gives 5;
        // with 4 of 10 materials ready, (4+5)/(5+10)*100 = 60.
        int mapload = process + needLoadLevelNum;

        if (needLoadLevelNum == level)
        {
            float light = (readyLoadMaterialNum + mapload)*1f;

            float dark = (mapload + needLoadMaterialNum)*1f;
            return light/dark*(100f);
        }

        // Before all level JSONs arrive, this returns the raw stage count rather than a
        // percentage.
        return mapload;
    }

    /// <summary>
    /// 材质load完毕
    /// </summary>
    /// <param name="bundle"></param>
    private void materialLoadOver(AssetBundle bundle)
    {
        readyLoadMaterialNum++;
        //添加进缓存
        if (!materialAssetBundle.ContainsKey(bundle.mainAsset.name))
        {
            materialAssetBundle.Add(bundle.mainAsset.name,bundle);
        }
        if (needLoadMaterialNum == readyLoadMaterialNum)
        {
            //开始还原模型
            startReduction();
        }
    }

    /// <summary>
    /// 开始还原模型
    /// </summary>
    private void startReduction()
    {
        // Runs once, after the last material bundle arrives.
        foreach (KeyValuePair<string, AssetBundle> kv in levelBundleMap)
        {
            GameObject obj = Object.Instantiate(kv.Value.mainAsset) as GameObject;

            // The rename drops Unity's clone suffix so that verctor3Map and the path keys match
            // the prefab name.
            obj.name = kv.Key;

            //获取初始transform信息
            Vector3[] transfromInfo = null;
            if (verctor3Map.TryGetValue(obj.name, out transfromInfo))
            {
                obj.transform.position = transfromInfo[0];
                obj.transform.rotation = Quaternion.Euler(transfromInfo[1]);
                obj.transform.localScale = transfromInfo[2];
            }

            //还原shader材质
            ReductionMaterial(obj, diction);
            // Parenting comes after ReductionMaterial, so getObjectPath stops at obj and the map
            // root name is left out of every key.
            obj.transform.parent = currMap.transform;
        }
    }

    /// <summary>
    /// 还原shader
    /// </summary>
    /// <param name="obj"></param>
    /// <param name="diction"></param>
    private void ReductionMaterial(GameObject obj, Dictionary<string, JsonData> diction)
    {
        // index counts only the renderer children among this parent's direct children that matched
        // an entry, and it becomes the last part of the key.
        int index = 0;

        foreach (Transform transf in obj.transform)
        {
            // Children without a Renderer are only searched further down.
            if (transf.gameObject.GetComponent<Renderer>() == null)
            {
                if (transf.childCount > 0)
                {
                    ReductionMaterial(transf.gameObject, diction);
                }
                continue;
            }
            //拼接这个对象的layerpath
            string key = transf.gameObject.name;
            StringBuilder sb = new StringBuilder();
            sb.Append(transf.gameObject.name + "|");
            //拼接layerpath
            string layer = getObjectPath(transf.gameObject, sb) + index;
            //纹理
            JsonData jsondata = null;
            if (!diction.TryGetValue(layer, out jsondata))
            {
                continue;
            }
            //还原shader
            Material[] materials = transf.gameObject.GetComponent<Renderer>().sharedMaterials;
            List<Material> mSharedMaterials = new List<Material>();
            // Slot i takes the i-th path. Slots whose material bundle is not cached are dropped,
            // so the new array can be shorter than the old one.
            for (int i = 0; i < materials.Length; i++)
            {

                AssetBundle tmpMaterialBundle = null;
                if (materialAssetBundle.TryGetValue((string) jsondata[i]["path"], out tmpMaterialBundle))
                {
                    Material material = tmpMaterialBundle.mainAsset as Material;
                    mSharedMaterials.Add(material);
                }
            }
            transf.gameObject.GetComponent<Renderer>().sharedMaterials = mSharedMaterials.ToArray();
            // Recursion into a renderer's own children happens after its materials are set and
            // uses the same diction.
            if (transf.childCount > 0)
            {
                ReductionMaterial(transf.gameObject, diction);
            }
            index++;
        }
    }

    /// <summary>
    /// Appends each ancestor's name followed by | up to the topmost transform, then returns the
    /// whole builder text.
    /// </summary>
    private string getObjectPath(GameObject obj, StringBuilder sb) {
        if (obj.transform.parent != null)
        {
            sb.Append(obj.transform.parent.name);
            sb.Append("|");
            return getObjectPath(obj.transform.parent.gameObject, sb);
        }
        return sb.ToString();
    }

    /// <summary>
    /// Maps each child's key to its paths array; a repeated key makes Dictionary.Add throw.
    /// </summary>
    private Dictionary<string, JsonData> jsonToDictionary(JsonData jd) {
        Dictionary<string, JsonData> dic = new Dictionary<string, JsonData>();
        for (int i = 0; i < jd["childs"].Count; i++)
        {
            string key = (string) jd["childs"][i]["key"];
            JsonData paths = jd["childs"][i]["paths"];
            dic.Add(key, paths);
        }
        return dic;
    }

    private Vector3[] parseJsonToVector3(JsonData jsonData)
    {
        Vector3 position = Vector3.zero;
        Vector3 rotation = Vector3.zero;
        Vector3 scale = Vector3.zero;
        JsonData positionJson = jsonData["position"];
        JsonData rotationJson = jsonData["rotation"];
        JsonData scaleJson = jsonData["scale"];
        // Each value is a string inside a one-element array; InvariantCulture parses 1.5 the same
        // way on every locale.
        position.x = float.Parse((string)positionJson[0]["x"], CultureInfo.InvariantCulture);
        position.y = float.Parse((string)positionJson[0]["y"], CultureInfo.InvariantCulture);
        position.z = float.Parse((string)positionJson[0]["z"], CultureInfo.InvariantCulture);
        rotation.x = float.Parse((string)rotationJson[0]["x"], CultureInfo.InvariantCulture);
        rotation.y = float.Parse((string)rotationJson[0]["y"], CultureInfo.InvariantCulture);
        rotation.z = float.Parse((string)rotationJson[0]["z"], CultureInfo.InvariantCulture);
        scale.x = float.Parse((string)scaleJson[0]["x"], CultureInfo.InvariantCulture);
        scale.y = float.Parse((string)scaleJson[0]["y"], CultureInfo.InvariantCulture);
        scale.z = float.Parse((string)scaleJson[0]["z"], CultureInfo.InvariantCulture);
        return new Vector3[] { position, rotation, scale};
    }

    private void OnApplicationQuit()
    {
        Clean();
    }
}
