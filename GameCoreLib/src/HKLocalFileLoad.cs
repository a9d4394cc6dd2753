/*
 * Synchronous helpers that read a whole file into bytes, or decode it as UTF-8 text. A missing
 * file is logged and yields null.
 */
using System.IO;
using System.Text;
using UnityEngine;

public class HKLocalFileLoad {
    #region 公共函数
    public static byte[] ReadFileToByte(string path)
    {
        if (!File.Exists(path))
        {
            Debug.LogError("not find " + path);
            return null;
        }
        FileStream fs = File.OpenRead(path);
        byte[] bytes = new byte[fs.Length];

        int pos = 0;
        int left = bytes.Length;
        try
        {
            // Read may return fewer bytes than asked, so this loops until the buffer is full or a
            // read returns 0. After an exception the partly filled array is still returned.
            while (left > 0)
            {
                int read = fs.Read(bytes, pos, left);
                if (read <= 0)
                    break;
                left -= read;
                pos += read;
            }
        }
        catch
        {
            Debug.LogError("error " + path + "读取失败!");
        }
        finally
        {
            fs.Close();
        }

        return bytes;
    }


    public static string ReadFileToStr(string path)
    {
        if (!File.Exists(path))
        {
            Debug.LogError("not find " + path);
            return null;
        }
        // The bytes are decoded as UTF-8.
        byte[] bytes = ReadFileToByte(path);
        string result = Encoding.UTF8.GetString(bytes);
        return result;

    }
    #endregion

}
