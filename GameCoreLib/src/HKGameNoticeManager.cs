/*
 * Fetches the game notice list as JSON from the CDN table path and returns it grouped by notice
 * type. LoadGameNoticeInfo requests the text and falls back to a built-in single notice when the
 * reply is empty. It then parses the result with ServerInfoLoadResonseEvent before invoking the
 * callback.
 */
using System;
using System.Collections.Generic;
using ElnoDex;
using UnityEngine;

public class HKGameNoticeManager : HKSingletonMonoBehaviour<HKGameNoticeManager>
{
    /// <summary>
    /// Built once, when the manager is created, from the CDN path held at that moment.
    /// </summary>
    private string serverUrl = HKSingletonInst<HKResouseCheckWindowData>.GetInstance().CdnTablePath + "GameNotice-GameNotice.txt";

    public void LoadGameNoticeInfo(Action<bool, HKUIGameNoticeTypeListModel> _callback)
    {       
        CatLib.App.Make<IHttpRequest>().GetString(serverUrl, (_str) =>
        {
            // An empty or failed reply is replaced by the built-in notice, so the callback always
            // reports success with at least one entry.
            if (string.IsNullOrEmpty(_str)) 
            {
                _str = "[{\"id\":1,\"type_id\":1,\"type_name\":\"游戏公告\",\"show_type\":1,\"des1\":\"更新公告\",\"des2\":\"亲爱的玩家朋友们：\\n    如您在游戏内遇到任何问题，都可添加官方QQ群：123456789进行咨询，我们会有专业人员为您解答。\",\"des3\":\"\",\"des4\":\"\"}]";

                HKUIGameNoticeTypeListModel info = ServerInfoLoadResonseEvent(_str);
                _callback(true, info);
            }
            else
            {
                HKUIGameNoticeTypeListModel infoModel = ServerInfoLoadResonseEvent(_str);
                _callback(true, infoModel);
            }
        });
    }

    private HKUIGameNoticeTypeListModel ServerInfoLoadResonseEvent(string _content)
    {
        HKUIGameNoticeTypeListModel finalModel = new HKUIGameNoticeTypeListModel();
        if (!string.IsNullOrEmpty(_content))
        {
            HKLogger.Info(this, @"content = " + _content);

            // JsonUtility cannot read a top-level array, so the array is wrapped as the target
            // field of an object.
            string new_content = "{\"target\":" + _content + "}";
            List<HKUIGameNoticeTypeModel> list = JsonUtility.FromJson<HKSerialization<HKUIGameNoticeTypeModel>>(new_content).ToList();
            if (list != null)
            {
                for (int i = 0; i < list.Count; i++)
                {
                    var model = list[i];
                    if (!finalModel.dic.ContainsKey(model.type_id))
                    {
                        finalModel.dic.Add(model.type_id, new List<HKUIGameNoticeTypeModel>());
                    }

                    finalModel.dic[model.type_id].Add(model);
                }

                HKLogger.Info(this, @"获取游戏公告成功 = " + list.Count);
            }
        }
        else
        {
            HKLogger.Error(this, @"获取游戏公告失败 =");           
        }
        return finalModel;
    }
}
