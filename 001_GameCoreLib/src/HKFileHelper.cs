using System;
using System.IO;
using SharpCompress.Compressors.LZMA;
using UnityEngine;

/// <summary>
/// Files of the local (writable) folder, and the LZMA packing of downloaded bundles: 5 bytes of
/// coder properties, the unpacked size as 8 bytes (little-endian), then the packed data.
/// </summary>
public static class HKFileHelper
{
    /// <summary>
    /// The folder the game may write to (downloads, unpacked bundles).
    /// </summary>
    public static string GetLocalPath()
    {
        return Application.persistentDataPath;
    }

    /// <summary>
    /// Makes the folder that the file _filePath goes in, when it is not there.
    /// </summary>
    public static void CreateDirInfo(string _filePath)
    {
        string dir = Path.GetDirectoryName(_filePath);
        if (!string.IsNullOrEmpty(dir) && !Directory.Exists(dir))
        {
            Directory.CreateDirectory(dir);
        }
    }

    public static void CompressFileLZMA(string _inFile, string _outFile)
    {
        byte[] data = File.ReadAllBytes(_inFile);
        CreateDirInfo(_outFile);
        using (FileStream output = new FileStream(_outFile, FileMode.Create))
        {
            using (MemoryStream packed = new MemoryStream())
            {
                byte[] properties;
                using (LzmaStream lzma = new LzmaStream(new LzmaEncoderProperties(), false, packed))
                {
                    properties = lzma.Properties;
                    lzma.Write(data, 0, data.Length);
                }
                output.Write(properties, 0, properties.Length);
                output.Write(BitConverter.GetBytes((long)data.Length), 0, 8);
                byte[] body = packed.ToArray();
                output.Write(body, 0, body.Length);
            }
        }
    }

    /// <summary>
    /// Unpacks _bytes (as CompressFileLZMA writes them) into the file _outFile.
    /// </summary>
    public static void DecompressByteLZMA(byte[] _bytes, string _outFile)
    {
        byte[] properties = new byte[5];
        Array.Copy(_bytes, 0, properties, 0, 5);
        long size = BitConverter.ToInt64(_bytes, 5);
        CreateDirInfo(_outFile);
        using (MemoryStream input = new MemoryStream(_bytes, 13, _bytes.Length - 13))
        using (LzmaStream lzma = new LzmaStream(properties, input, _bytes.Length - 13, size))
        using (FileStream output = new FileStream(_outFile, FileMode.Create))
        {
            lzma.CopyTo(output);
        }
    }
}
