/*
 * Chooses a loading-screen image id from three sources in order. It tries the '#'-separated list
 * in HKGameParam first, then a table keyed by days since the stored OpenGameTime, then a table
 * keyed by the hero's level. SetServerTalkLoadingImg must run before GetRandomLoadingPic for that
 * list to be used. Once the list has entries, the other two sources are not read. A null result
 * means no source gave an image.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using GameCoreLib;

public class HKLordDataManager : HKSingletonMonoBehaviour<HKLordDataManager>
{
    public string DefaultLoadingImg = "DC_UI_Pics_Loading_BG";

    /// <summary>
    /// Filled only by SetServerTalkLoadingImg; a second call appends the same ids again, which
    /// raises their odds.
    /// </summary>
    public List<string> gameParamList = new List<string>();

    public HKLordDataManager()
    {

    }

    // 设置服务器加载图片
    public void SetServerTalkLoadingImg()
    {
        if (!string.IsNullOrEmpty(HKGameParam.actvity_loading_img))
        {
            // Split keeps empty pieces from doubled separators, so an empty id can be picked.
            string[] strList = HKGameParam.actvity_loading_img.Split(new char[] { '#' });
            if (strList.Length > 0)
            {
                for (int i = 0; i < strList.Length; i++)
                {
                    gameParamList.Add(strList[i]);
                }
            }
        }
    }

    /// <summary>
    /// 获取随机加载图片
    /// </summary>
    /// <returns></returns>
    public string GetRandomLoadingPic()
    {
        if (gameParamList.Count > 0)
        {
            return GetOneTexture(gameParamList);
        }
        else
        {
            if (HKPlayerPrefs.HasKey("OpenGameTime"))
            {
                string timeValue = HKPlayerPrefs.GetString("OpenGameTime");
                DateTime createTime;
                if (DateTime.TryParse(timeValue, out createTime))
                {
                    DateTime currTime = DateTime.Now;
                    // The round trip through the short date string drops the time of day, so the
                    // span runs from today's midnight back to the stored time.
                    DateTime sinceNewTime = Convert.ToDateTime(currTime.ToShortDateString());
                    TimeSpan deltaTime = sinceNewTime - createTime;
                    // The cast truncates: a time stored yesterday at 15:00 gives 0.375 days and so
                    // 0, while one stored two days ago at midnight gives 2.
                    int deltaDays = (int)deltaTime.TotalDays;
                    if (deltaDays >= 0)
                    {
                        // Shifts to a 1-based day, so the first day asks the table for day 1.
                        deltaDays = deltaDays + 1;
                        string textureId = DataBaseManager<RenlaZaLoadImgDataManager, table_client_load_img>.GetInstance().GetImgByDay(deltaDays);
                        if (!string.IsNullOrEmpty(textureId))
                        {
                            string[] texturIds = textureId.Split('#');
                            if (texturIds.Length == 1)
                            {
                                return texturIds[0];
                            }

                            return GetOneTexture(texturIds);
                        }
                    }
                }
            }

            // Reached when the stored time is absent, fails to parse, is later than today, or the
            // day table gives nothing.
            if (null != HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero)
            {
                int lvl = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.level;
                List<int> levelKeyList = DataBaseManager<HKModuleOpenManager, table_model_open>
                    .GetInstance().loadingImgDicKeyList;
                if (levelKeyList.Count > 0)
                {
                    // The last key is read as the highest level threshold; a hero at or above it
                    // gets no image.
                    if (levelKeyList[levelKeyList.Count - 1] <= lvl)
                    {
                        return null;
                    }
                    else
                    {
                        // Takes the first key above the hero's level: keys 10, 20, 30 and level 15
                        // pick key 20. If that key's list is empty, the loop breaks and null is
                        // returned.
                        for (int i = 0; i < levelKeyList.Count; i++)
                        {
                            if (levelKeyList[i] > lvl)
                            {
                                List<string> textureIdList = DataBaseManager<HKModuleOpenManager, table_model_open>
                                    .GetInstance().loadingImgDic[levelKeyList[i]];
                                if (textureIdList.Count > 0)
                                {
                                    return GetOneTexture(textureIdList);
                                }

                                break;
                            }
                        }
                    }
                }
            }
        }

        return null;
    }

    /// <summary>
    /// Both overloads pick one entry with equal odds; every caller passes a collection with at
    /// least one entry.
    /// </summary>
    private string GetOneTexture(List<string> _list)
    {
        System.Random rd = new System.Random();
        int index = rd.Next(_list.Count);
        return _list[index];
    }

    private string GetOneTexture(string[] _list)
    {
        System.Random rd = new System.Random();
        int index = rd.Next(_list.Length);
        return _list[index];
    }

}
