using System.IO;
using SevenZip.Compression.LZMA;
using UnityEngine;

/// <summary>
/// Files of the local (writable) folder, and the LZMA packing of downloaded bundles (the LZMA
/// SDK's whole-file layout).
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
        byte[] packed = LZMA.Compress(File.ReadAllBytes(_inFile));
        CreateDirInfo(_outFile);
        File.WriteAllBytes(_outFile, packed);
    }

    /// <summary>
    /// Unpacks _bytes (as CompressFileLZMA writes them) into the file _outFile.
    /// </summary>
    public static void DecompressByteLZMA(byte[] _bytes, string _outFile)
    {
        byte[] data = LZMA.Decompress(_bytes);
        CreateDirInfo(_outFile);
        File.WriteAllBytes(_outFile, data);
    }
}
