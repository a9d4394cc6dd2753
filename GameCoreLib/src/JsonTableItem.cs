/*
 * Holds one JSON table entry: its name, MD5 text and length text.
 */
using UnityEngine;

/// <summary>
/// Json表条目
/// </summary>
public class JsonTableItem
{
    public string TableName;
    public string Md5;
    public string FileLenth;
}
