/*
 * Keeps small JSON documents on disk. ReadRootJsonData parses a file into a LitJson tree,
 * RemoveValueByKey edits that tree in place, and SaveJsonFile writes text back. A caller therefore
 * reads, removes, serializes the tree itself and then saves.
 */
using System.Collections;
using System.IO;
using LitJson;

/// <summary>
/// 读写SDK用的本地JSON文件(如未验证的支付凭证)
/// </summary>
public static class HKSDKJsonHelper
{
    /// <summary>
    /// 读取_path/_name文件里的JSON对象；文件不存在或为空时返回null
    /// </summary>
    public static JsonData ReadRootJsonData(string _path, string _name)
    {
        string file = Path.Combine(_path, _name);
        if (!File.Exists(file))
        {
            return null;
        }
        string text = File.ReadAllText(file);
        if (string.IsNullOrEmpty(text))
        {
            return null;
        }
        return JsonMapper.ToObject(text);
    }

    /// <summary>
    /// 从JSON对象里删掉一个键；对象为空或没有这个键时什么也不做
    /// </summary>
    public static void RemoveValueByKey(JsonData _data, string _key)
    {
        // The IsObject check guards the IDictionary cast below, so arrays and scalar values are
        // left unchanged instead of failing the cast.
        if (_data == null || !_data.IsObject)
        {
            return;
        }
        ((IDictionary)_data).Remove(_key);
    }

    /// <summary>
    /// 把_content写进_path/_name文件(覆盖)，目录不存在时创建
    /// </summary>
    public static void SaveJsonFile(string _path, string _name, string _content)
    {
        Directory.CreateDirectory(_path);
        File.WriteAllText(Path.Combine(_path, _name), _content);
    }
}
