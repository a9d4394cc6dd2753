/*
 * Unity component that draws an on-screen frame-rate readout, the current scene name and a button
 * that opens the GM window. Update collects per-frame rate samples. Once updateInterval seconds
 * have passed, it averages them into the display text and picks its colour, and OnGUI draws these
 * on every GUI pass. Two private helpers build fifteen entries for item 1311 to test drops.
 * PreLoadDrops caches prepared drops in AllDrop, and DiaoLuo spawns drops three units in front of
 * the hero and uses up that cache.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 显示FPS
/// 参考 http://wiki.unity3d.com/index.php?title=FramesPerSecond
/// </summary>
public class ShowFPS : MonoBehaviour
{
    //此次间隔更新速度
    public float updateInterval = 1f;
    //fps 累加
    private float accum;
    //帧率
    private int frames;
    //更新剩余时间
    private float timeleft;
    public GameObject maincityMesh;
    public GameObject maincity_skyBox;
    public GameObject maincityFX;
    public GameObject maincityLight;
    public GameObject hkFramework;
    public GameObject maincityUi;

    private string str;
    private GUIStyle thisGUIStyle;
    System.Collections.Generic.List<HKDroper> AllDrop = new System.Collections.Generic.List<HKDroper>();
    void Start()
    {
        // The first reading appears after one full interval; until then str stays null.
        timeleft = updateInterval;
        thisGUIStyle = new GUIStyle();
        thisGUIStyle.normal.textColor = Color.white;
    }

    void Update()
    {
        timeleft -= Time.deltaTime;
        // Each sample is timeScale divided by deltaTime, so a 0.016 s frame at timeScale 1 adds
        // 62.5. With timeScale 0, the samples are 0.
        accum += Time.timeScale / Time.deltaTime;
        ++frames;
        // Interval ended - update GUI text and start new interval
        if (timeleft <= 0.0)
        {
            float fps = accum / frames;
            string format = string.Format("{0:F2}fps", fps);
            str = format;

            // Above 30 shows green and below 10 shows red, so 24.5 fps shows white.
            if (fps > 30)
                thisGUIStyle.normal.textColor = Color.green;
            else if (fps < 10)
                thisGUIStyle.normal.textColor = Color.red;
            else
                thisGUIStyle.normal.textColor = Color.white;

            // The reset discards any time overshoot, so every interval lasts at least
            // updateInterval.
            timeleft = updateInterval;
            accum = 0.0F;
            frames = 0;
        }
    }

    void OnGUI()
    {
        // Display the fps and round to 2 decimals
        GUI.Box(new Rect(Screen.width - 65, 0, 60, 30), string.Empty);
        GUI.Label(new Rect(Screen.width - 60, 5, 60, 30), str, thisGUIStyle);
        GUI.color = Color.cyan;
        GUI.Label(new Rect(Screen.width - 200, 2, 150, 30), HKToolsUtil.GetCurrentSceneNameByRuntime());

        // GUI.color tints every control drawn after it, so it is set back to white before the
        // button.
        GUI.color = Color.white;


        if (GUI.Button(new Rect(Screen.width - 400, 5, 100, 100), "开启GM窗口"))
        {
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.NewGMWindow, false);
        }
    }

    /// <summary>
    /// 简易掉落测试
    /// </summary>
    void PreLoadDrops()
    {
        //创建一些物品数据
        List<table_item_model> items = new List<table_item_model>();
        table_item_model item = null;
        for (int i = 0; i < 15; i++)
        {
            
            item = DataBaseManager<HKItemDataManager, table_item_model>.GetInstance().GetItemDataById(1311);
            items.Add(item);
        }

        // It only preloads when the cache is empty, so repeated calls keep the first prepared set.
        if (AllDrop.Count <= 0)
        {
            AllDrop = HKDroper.PreLoadDropeItem_Test(items.ToArray());
        }
    }

    void DiaoLuo()
    {
        //创建一些物品数据
        List<table_item_model> items = new List<table_item_model>();
        table_item_model item = null;
        for (int i = 0; i < 15; i++)
        {
            
            item = DataBaseManager<HKItemDataManager, table_item_model>.GetInstance().GetItemDataById(1311);
            items.Add(item);
        }

        Vector3 pos = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.HKTransform.position;
        pos += HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.HKTransform.forward * 3;

        // With no cached drops, it builds fresh drops from the item data. Otherwise it spawns the
        // cached ones and clears the list, so the next call builds fresh drops again.
        if (AllDrop.Count <= 0)
        {
            HKDroper.AddDrop(items.ToArray(), pos, null);
        }
        else
        {
            HKDroper.AddDrop_test(AllDrop.ToArray(), pos, null);
            AllDrop.Clear();
        }
    }
}
