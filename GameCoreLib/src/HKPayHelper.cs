/*
 * Keeps a local JSON file of pending in-app purchase records, each stored under an order key as a
 * serialized IAPContent string, and turns them into receipt-verification request URLs.
 * convertObjToJson builds the one-entry JSON that AddNewContentToFile merges into the file.
 * CheckIAPToSendServer reads the file back through getSendIAPMsg, which keeps only the current
 * role's entries and fills in the account name, then passes them to SendIAPToServer, which hands
 * each to SendOneItem. Entries leave the file only through deleteOneJsonData or
 * deleteListJsonData, so a record stays pending across sessions until a caller removes its key.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using LitJson;
using UnityEngine;
using CatLib;

public class HKPayHelper : HKSingletonMonoBehaviour<HKPayHelper> {
    /// <summary>
    /// Together with IAPJsonName this forms the cache file path, joined with a slash in
    /// isExitPayInfoFile and passed to the file helper for reads and writes.
    /// </summary>
    private string IAPJsonPath = UnityEngine.Application.persistentDataPath;
    private string IAPJsonName = "TestInfo";//字典，通过唯一的Key找到对应的值
     private string iapUrl = "http://recharge.game.example/pay/appleClientRecharge";
    private double timeOutD = 30;

    public HKPayHelper()
	{
	}
    /// <summary>
    /// 把传入的数据保存到文件中.
    /// </summary>
    /// <param name="newContent">New content.</param>
    public void AddNewContentToFile(string newContent) {//传过来的是一堆字符串拼接的信息，传过来是要为了解析
        // Empty input is ignored; otherwise the input is expected to be a JSON object shaped like
        // the one convertObjToJson returns.
        if (string.Compare(newContent, string.Empty) != 0) {
            JsonData newdata = LitJson.JsonMapper.ToObject(newContent);//解析获取到的字符串
            IDictionary idic = newdata as IDictionary;
            string keyStr = string.Empty;
            // Only one key is kept: if the object has several, the last one enumerated wins and
            // the others are dropped.
            foreach (string key in idic.Keys) {
                keyStr = key;//根据key查找对应的value
            }
            // The value is kept as text, so the file holds an object mapping each order key to a
            // serialized IAPContent string.
            string valueStr = idic[keyStr].ToString();
            JsonData jsondata = getJsonDataFromFile();
            if (jsondata == null) {//当本地没有存储的文件时
                jsondata = new JsonData();//创建一个Json对象
            }
            // The whole file is read, changed and written back: an existing entry with the same
            // key is overwritten and the other entries are preserved.
            jsondata[keyStr] = valueStr;
            saveDataToFile(jsondata);
        }
    }
    /// <summary>
    /// 获取缓存
    /// </summary>
    /// <returns></returns>
    public List<IAPSendContent> getSendIAPMsg() {
        List<IAPSendContent> iapSendContentList = new List<IAPSendContent>();//发送给服务器的每一个对象的集合
        if (hasIAPVerifyData()) {//如果有未验证的数据
            // The file is parsed, turned back into a string and parsed again here; each value is
            // itself JSON text and needs a second parse into IAPContent.
            string jsonStr = getJsonStrFromFile();//将文件中的数据读取到字符中
            JsonData jsonData = LitJson.JsonMapper.ToObject(jsonStr);//创建Json对象（读取字符串）
            var idic = jsonData as IDictionary;//用字典的方式解析出来
            foreach (string key in idic.Keys) {//遍历keys
                string valueStr = idic[key].ToString();//根据key取出json字符串
                IAPContent sendContent = LitJson.JsonMapper.ToObject<IAPContent>(valueStr);//创建IAP对象
                // The role filter applies only when a local hero id is known; with a null id every
                // cached entry is returned, whatever its role.
                if (HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.LocalId != null
                    && !sendContent.roleID.Equals(HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.LocalId)) {//当获取到的数据缓存不是当前角色的充值信息时
                    HKDebug.Log(sendContent.roleID + "  !=  " + HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.LocalId + " 不是当前角色的充值信息.");//下个角色登录会读取角色1的凭证
                } else {
                    // A fresh copy is built so that uid comes from the current account name rather
                    // than the cached value; the other fields are copied unchanged.
                    IAPContent reContent = new IAPContent();//创建一个新的IAP对象
                    reContent.serverType = sendContent.serverType;//将服务器类型赋值
                    reContent.roleID = sendContent.roleID;//将角色赋值
                    reContent.productID = sendContent.productID;//将产品Id赋值
                    reContent.serverID = sendContent.serverID;//将服务器Id赋值
                    reContent.productPrice = sendContent.productPrice;//价格赋值
                    reContent.uid = HKSingletonMonoBehaviour<HKAccountData>.GetInstance().AccountName;//账户名
                    reContent.transactionReceipt = sendContent.transactionReceipt;//进行验证

                    IAPSendContent iapSendContent = new IAPSendContent();
                    // The original file key travels with the record, so the caller can later
                    // remove it with deleteOneJsonData.
                    iapSendContent.iapSendKey = key;
                    iapSendContent.iapSendValue = reContent;
                    iapSendContentList.Add(iapSendContent);//将缓存的文件传出去
                }
            }
        }
        // The list is empty when there is no cache file, when the file holds no entries, or when
        // no entry matches the current role.
        return iapSendContentList;
    }
    /// <summary>
    /// 提供给GC来反馈信息，调用此方法将验证过的清除
    /// </summary>
    /// <param name="deleteKey"></param>
    public void deleteOneJsonData(string deleteKey) {//根据key从文件中删除相应的K-V键值对
        HKDebug.Log("delete key in HKPayHelper : " + deleteKey);
        // Null or empty keys return before any file access, so nothing is rewritten.
        if (string.IsNullOrEmpty(deleteKey)) {
            return;
        }
        JsonData jsondata = getJsonDataFromFile();
        HKSDKJsonHelper.RemoveValueByKey(jsondata, deleteKey);
        saveDataToFile(jsondata);
    }
    /// <summary>
    /// Reads the file once, removes every listed key, then writes once, instead of rewriting the
    /// file for each key.
    /// </summary>
    public void deleteListJsonData(List<string> deleteKeys) {//根据key列表逐个删除
        JsonData jsondata = getJsonDataFromFile();
        foreach (string key in deleteKeys) {
            HKSDKJsonHelper.RemoveValueByKey(jsondata, key);
        }
        saveDataToFile(jsondata);
    }
    /// <summary>
    /// 当前是否有未验证的数据
    /// </summary>
    /// <returns></returns>
    public bool hasIAPVerifyData() {
        if (!isExitPayInfoFile()) {//判断缓存文件是否存在
            return false;
        }
        JsonData jsondata = getJsonDataFromFile();//读取文件内容
        if (jsondata == null) {
            return false;
        }
        // A file that exists but holds an empty object counts as having no pending data.
        if (jsondata.Count > 0) {
            return true;
        }
        return false;
    }
    /// <summary>
    /// 检查凭证是否需要验证
    /// </summary>
    public void CheckIAPToSendServer() {
        // The calls go through the singleton instance rather than this object; the list can still
        // come back empty after role filtering, in which case no URL is built.
        if (hasIAPVerifyData()) {//如果有缓存数据，就需要发送并重新验证一遍
            var iapSendContentList = HKSingletonMonoBehaviour<HKPayHelper>.GetInstance().getSendIAPMsg();//拿到文件中的数据
            HKSingletonMonoBehaviour<HKPayHelper>.GetInstance().SendIAPToServer(iapSendContentList);//发送数据
        }
    }
    /// <summary>
    /// 从本地JSON文件中读JSON并取出来存到字符串中
    /// </summary>
    /// <returns></returns>
    private string getJsonStrFromFile() {
        JsonData jsonData = getJsonDataFromFile();
        string str = jsonData.ToJson();
        return str;
    }
    /// <summary>
    /// 读取JSON文件中的字符串
    /// </summary>
    /// <returns></returns>
    private JsonData getJsonDataFromFile() {
        if (!isExitPayInfoFile()) {//判断文件是否存在
            return null;
        }
        JsonData jsonData = HKSDKJsonHelper.ReadRootJsonData(IAPJsonPath, IAPJsonName);//读取文件里的JSON
        return jsonData;
    }
    /// <summary>
    /// 将JSON数据存储到JSON文件中
    /// </summary>
    /// <param name="jsondata"></param>
    private void saveDataToFile(JsonData jsondata) {
        HKDebug.Log("IAPJsonPath : " + IAPJsonPath);
        // The whole object is serialized, so every save writes the complete set of pending
        // entries.
        string str = jsondata.ToJson();//将数据对象转换成字符串
        HKSDKJsonHelper.SaveJsonFile(IAPJsonPath, IAPJsonName, str);//将文件的路径和名字，存储的内容传过去
    }
    /// <summary>
    /// 生成一个新的JSON字符串，这个JSONstring以后要存到文件中
    /// </summary>
    /// <param name="key"></param>
    /// <param name="o"></param>
    /// <returns></returns>
    public string convertObjToJson(string key, object o) {
        JsonData jd = new JsonData();
        // The object is serialized first and stored as a string value, so the result is a one-key
        // object whose value is the object's JSON text, not a nested object; getSendIAPMsg relies
        // on this when it parses each value a second time.
        jd[key] = JsonMapper.ToJson(o);
        string Jd = JsonMapper.ToJson(jd);
        return Jd;
    }
    /// <summary>
    /// JSON文件是否存在
    /// </summary>
    /// <returns></returns>
    private bool isExitPayInfoFile() {
        if (File.Exists(IAPJsonPath + "/" + IAPJsonName)) {
            return true;
        }
        return false;
    }
    /// <summary>
    /// 执行发送操作
    /// </summary>
    /// <param name="iapSendContentList"></param>
    public void SendIAPToServer(List<IAPSendContent> iapSendContentList) {
        foreach (IAPSendContent iapSendContent in iapSendContentList) {//遍历对象
            String iapKey = iapSendContent.iapSendKey;
            IAPContent iapSendValue = iapSendContent.iapSendValue;
            String serverType = iapSendValue.serverType;
            String roleID = iapSendValue.roleID;
            String productID = iapSendValue.productID;
            String serverID = iapSendValue.serverID;
            String productPrice = iapSendValue.productPrice;
            String uid = iapSendValue.uid;
            String transactionReceipt = iapSendValue.transactionReceipt;
            String foreatch = "key -> " + iapKey + " , userID -> " + roleID + " , uid -> " + uid +
            " , productPrice -> " + productPrice + " , productID -> " + productID + " , serverID -> " + serverID +
            " , serverType -> " + serverType + " , transactionReceipt -> " + transactionReceipt;
            HKDebug.Log("foreach Data : " + foreatch);

            // The price is recorded under the order key only the first time, so repeated passes
            // over the same pending entry keep the earliest stored price.
            if (!PlayerPrefs.HasKey(iapKey)) {
                PlayerPrefs.SetString(iapKey, productPrice);//存储一个key-vale对（本地存储）
            }
            SendOneItem(iapKey, serverType, roleID,
                productID, serverID, productPrice,
                uid, transactionReceipt);
        }
    }
    /// <summary>
    /// 发送一个条目
    /// </summary>
    /// <param name="key"></param>
    /// <param name="userID"></param>
    /// <param name="productID"></param>
    /// <param name="serverID"></param>
    /// <param name="productPrice"></param>
    /// <param name="transactionReceipt"></param>
    public void SendOneItem(string key, string serverType, string userID, string productID, string serverID,
        string productPrice, string uid, string transactionReceipt)
    {
        // All eight values must be non-empty; otherwise the entry is skipped with a log and stays
        // in the cache file, since nothing here deletes it.
        if (string.IsNullOrEmpty(key) || string.IsNullOrEmpty(serverType) || string.IsNullOrEmpty(userID) || string.IsNullOrEmpty(productID)
            || string.IsNullOrEmpty(serverID) || string.IsNullOrEmpty(productPrice) || string.IsNullOrEmpty(transactionReceipt) || string.IsNullOrEmpty(uid))
        {//有一个为空的话，就意味着未充值成功
            HKDebug.Log("iap给服务器发验证的值有值为空，return掉了，没给服务器发");
            return;
        }
        // The file key is sent as hk_order_id, and the userID parameter, which receives the role
        // ID from SendIAPToServer, is sent as hk_role_id.
        String id = "hk_server_type=" + serverType + "&hk_server_id=" + serverID +
          "&hk_role_id=" + userID + "&hk_order_id=" + key + "&hk_product_id=" + productID  
          + "&hk_price=" + productPrice + "&hk_uid=" + uid + "&hk_transaction_receipt=" + transactionReceipt;
        String iapSendURL = iapUrl + "?" + id;
        HKDebug.Log("zzz  iapSendURL : " + iapSendURL);
    }
}
