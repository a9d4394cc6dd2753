/*
 * Indexes random-goods table rows by a combined id-and-occ string key and turns a row's text
 * columns into reward items or a list of grade numbers. LoadTableData builds the key map once the
 * base load has run. Each public query rebuilds the key with GetKey, so loading and lookup use the
 * same "id_occ" format. Each goodN value is parsed as "<token> <goodId>*<num>", and the grade
 * column as five '#'-separated integers. An unknown key or a malformed layout gives an empty list,
 * while a non-numeric part throws from int.Parse.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using XLua;

/// <summary>
/// random_goods_client.txt
/// </summary>
[DataManager("random_goods_client")]
public class HKRandomGoodsClientManager : DataBaseManager<HKRandomGoodsClientManager, table_random_goods_client>
{
    /// <summary>
    /// Maps "id_occ" keys to rows. When several rows share an id and occ, the first one loaded is
    /// kept and the later ones are ignored.
    /// </summary>
    private readonly Dictionary<string, table_random_goods_client> randomGoodsList;

    public HKRandomGoodsClientManager()
    {
        randomGoodsList = new Dictionary<string, table_random_goods_client>();
    }

    public override void LoadTableData(string _tableName, string _typeFullName)
    {
        base.LoadTableData(_tableName, _typeFullName);
        // The loop reads rawDatas, so the base load must come first.
        for (int i = 0; i < rawDatas.Count; i++)
        {
            var config = rawDatas[i];
            // For example, id 3 with occ 2 gives the key "3_2".
            string tempKey = GetKey(config.id,config.occ);
            if (!randomGoodsList.ContainsKey(tempKey))
            {
                randomGoodsList.Add(tempKey, config);
            }
        }
    }

    /// <summary>
    /// 根据id和职业发奖品
    /// 仅限new福利
    /// </summary>
    /// <param name="_id"></param>
    /// <param name="_occ"></param>
    /// <returns></returns>
    public List<HKWealRewardItemData> GetRewardListByIdAndOcc(int _id,int _occ)
    {
        List<HKWealRewardItemData> tempList = new List<HKWealRewardItemData>();
        string tempKey = GetKey(_id,_occ);
        // Returns null for an unknown key, and the method then returns an empty list.
        table_random_goods_client tempData = GetRandomDataByKey(tempKey);
        if (tempData!=null)
        {
            // Reads only good1 to good5. Values in good6 to good10 are not used here.
            for (int i = 1; i <= 5; i++)
            {
                // Looks up the field by the name "good" + i through reflection, so renaming these
                // fields breaks the lookup. The fields must hold non-null strings for the ToString
                // call to succeed.
                string tempStr = tempData.GetType().GetField(string.Format("good{0}", i)).GetValue(tempData).ToString();//获取物品字符串
                if (!string.IsNullOrEmpty(tempStr))
                {
                    // For example, "x 1001*5" splits into "x" and "1001*5", and the first token is
                    // not used. An extra space gives three parts, and the entry is skipped.
                    string[] tempArr = tempStr.Split(' ');
                    if (tempArr.Length == 2)
                    {
                        string tempStrs = tempArr[1];
                        // "1001*5" gives good id 1001 and count 5. A value without exactly one '*'
                        // is skipped.
                        string[] tempArrs = tempStrs.Split('*');
                        if (tempArrs.Length == 2)
                        {
            
                            // A non-numeric id or count throws FormatException and ends the whole
                            // call.
                            int tempGoodId = int.Parse(tempArrs[0]);
                            int tempNum = int.Parse(tempArrs[1]);
                            HKWealRewardItemData tempData1 = new HKWealRewardItemData(tempGoodId,tempNum,-1);
                            if (tempData1!=null)
                            {
                                tempList.Add(tempData1);
                            }
                        }
                    }
                
                }     
            }
        }
        return tempList;
    }
    
    /// <summary>
    /// 根据id和职业发奖品，仅限new福利
    /// 融炉
    /// </summary>
    /// <param name="_id"></param>
    /// <param name="_occ"></param>
    /// <returns></returns>
    public List<HKWealRewardItemData> GetRewardListByIdAndOcc_Ronglu(int _id,int _occ)
    {
        List<HKWealRewardItemData> tempList = new List<HKWealRewardItemData>();
        string tempKey = GetKey(_id,_occ);
        table_random_goods_client tempData = GetRandomDataByKey(tempKey);
        if (tempData!=null)
        {
            // Works the same way as GetRewardListByIdAndOcc, but scans good1 to good10.
            for (int i = 1; i <= 10; i++)
            {
                string tempStr = tempData.GetType().GetField(string.Format("good{0}", i)).GetValue(tempData).ToString();//获取物品字符串
                if (!string.IsNullOrEmpty(tempStr))
                {
                    string[] tempArr = tempStr.Split(' ');
                    if (tempArr.Length == 2)
                    {
                        string tempStrs = tempArr[1];
                        string[] tempArrs = tempStrs.Split('*');
                        if (tempArrs.Length == 2)
                        {
            
                            int tempGoodId = int.Parse(tempArrs[0]);
                            int tempNum = int.Parse(tempArrs[1]);
                            HKWealRewardItemData tempData1 = new HKWealRewardItemData(tempGoodId,tempNum,-1);
                            if (tempData1!=null)
                            {
                                tempList.Add(tempData1);
                            }
                        }
                    }
                
                }     
            }
        }
        return tempList;
    }

    /// <summary>
    /// 根据id和职业获取等级要求
    /// 仅限new福利
    /// </summary>
    /// <param name="_id"></param>
    /// <param name="_occ"></param>
    /// <returns></returns>
    public List<int> GetShowGradeList(int _id,int _occ)
    {
        List<int> tempList = new List<int>();
        string tempKey = GetKey(_id,_occ);
        table_random_goods_client tempData = GetRandomDataByKey(tempKey);
        if (tempData!=null)
        {
            if (!string.IsNullOrEmpty(tempData.grade))
            {
                // For example, "10#20#30#40#50" gives [10,20,30,40,50]. A value with any other
                // number of parts, such as "10#20", gives an empty list.
                string[] tempStrArr = tempData.grade.Split('#');
                if (tempStrArr.Length == 5)
                {
                    for (int i = 0; i < tempStrArr.Length; i++)
                    {
                        // A non-numeric part throws FormatException.
                        int temp = int.Parse(tempStrArr[i]);
                        tempList.Add(temp);
                    }
                }                
            }
        }
        return tempList;
    }
    

    /// <summary>
    /// The key must be in GetKey's "id_occ" format. Returns null on a miss rather than throwing.
    /// </summary>
    public table_random_goods_client GetRandomDataByKey(string _key)
    {
        table_random_goods_client tempData = null;
        if (randomGoodsList.TryGetValue(_key,out tempData))
        {
            return tempData;
        }
        return null;
    }
    
    
    private string GetKey(int _id, int _occ)
    {
        return string.Format("{0}_{1}",_id,_occ);
    }
}

/// <summary>
/// GetRewardListByIdAndOcc and its _Ronglu variant read the good1 to good10 fields by name, so
/// these field names must stay as they are.
/// </summary>
[Serializable]
public class table_random_goods_client : HKDataModelInterface
{
    public int id;

    public int occ;

    public string des;
    public string good1;
    public string good2;
    public string good3;
    public string good4;
    public string good5;
    public string good6;
    public string good7;
    public string good8;
    public string good9;
    public string good10;

    public string grade;

    /// <summary>
    /// Returns false for every field name and value.
    /// </summary>
    public bool CompatibleLocalFiled(string _filedName, object _fieldValue)
    {
        return false;
    }
}
