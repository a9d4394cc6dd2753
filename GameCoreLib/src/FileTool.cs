/************************************************************************
*	功能：文件操作工具
************************************************************************/

using UnityEngine;
using System.IO;
using System;

/// <summary>
/// Static file-system helpers: one creates the parent folder of a file path, one writes a byte
/// array to a file, and one deletes every file under a directory tree except .meta files.
/// </summary>
public class FileTool
{
    public static void CreateDirectory(string filePath)
    {
        if(!string.IsNullOrEmpty(filePath))
        {
            // The argument is treated as a file path, so only its parent directory is created,
            // along with any missing folders above it.
            string _path = System.IO.Path.GetDirectoryName(filePath);
            if(!System.IO.Directory.Exists(_path))
            {
                System.IO.Directory.CreateDirectory(_path);
            }
        }
    }

    /// <summary>
    /// 创建文件
    /// </summary>
    /// <param name="filePath">路径</param>
    /// <param name="bytes">二进制流</param>
    public static void CreatFile(string filePath, byte[] bytes)
    {
        var _fileInfo = new FileInfo(filePath);
        // FileInfo.Create truncates an existing file, so the written bytes replace its earlier
        // contents.
        var _stream = _fileInfo.Create();
        _stream.Write(bytes, 0, bytes.Length);
        _stream.Close();
        _stream.Dispose();
    }


    public static bool DeleteAllFile(string fullPath)
    {
        if(Directory.Exists(fullPath))
        {
            var _dir = new DirectoryInfo(fullPath);
            FileInfo[] _allFile = _dir.GetFiles("*", SearchOption.AllDirectories);
            for(int i = 0; i < _allFile.Length; i++)
            {
                // Unity .meta files are kept, and subfolders are never removed. Only the other
                // files are deleted.
                if(_allFile[i].Name.EndsWith(".meta"))
                {
                    continue;
                }

                string _filePath = _allFile[i].FullName;
                File.Delete(_filePath);
            }
            // True means only that the directory existed, not that any file was deleted.
            return true;
        }
        return false;
    }
}
