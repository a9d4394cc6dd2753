// Stand-in for the LZMA SDK: whole-buffer LZMA compression in the classic .lzma layout (5 property bytes, the
// uncompressed size as 8 little-endian bytes, then the stream); the coding is done by the SharpCompress package.
using System;
using System.IO;
using SharpCompress.Compressors.LZMA;

namespace SevenZip.Compression.LZMA
{
    public static partial class LZMA
    {
        private const int HeaderSize = 13;

        public static byte[] Compress(byte[] input)
        {
            var data = new MemoryStream();
            byte[] properties;
            using (var encoder = new LzmaStream(new LzmaEncoderProperties(), false, data))
            {
                encoder.Write(input, 0, input.Length);
                properties = encoder.Properties;
            }
            var packed = data.ToArray();
            var output = new byte[HeaderSize + packed.Length];
            Array.Copy(properties, output, 5);
            Array.Copy(BitConverter.GetBytes((long)input.Length), 0, output, 5, 8);
            if (!BitConverter.IsLittleEndian)
            {
                Array.Reverse(output, 5, 8);
            }
            Array.Copy(packed, 0, output, HeaderSize, packed.Length);
            return output;
        }

        public static byte[] Decompress(byte[] input)
        {
            if (input == null || input.Length < HeaderSize)
            {
                throw new InvalidDataException("LZMA data is shorter than its header.");
            }
            var properties = new byte[5];
            Array.Copy(input, properties, 5);
            var sizeBytes = new byte[8];
            Array.Copy(input, 5, sizeBytes, 0, 8);
            if (!BitConverter.IsLittleEndian)
            {
                Array.Reverse(sizeBytes);
            }
            long size = BitConverter.ToInt64(sizeBytes, 0);
            var output = new byte[size];
            if (size == 0)
            {
                return output;
            }
            var packedBytes = new byte[input.Length - HeaderSize];
            Array.Copy(input, HeaderSize, packedBytes, 0, packedBytes.Length);
            var packed = new MemoryStream(packedBytes);
            using (var decoder = new LzmaStream(properties, packed, packedBytes.Length, size))
            {
                int done = 0;
                int read;
                while (done < output.Length && (read = decoder.Read(output, done, output.Length - done)) > 0)
                {
                    done += read;
                }
                if (done < output.Length)
                {
                    throw new InvalidDataException("LZMA data ends before its stated size.");
                }
            }
            return output;
        }
    }
}
