/*
 * Provides a fixed-capacity byte buffer with a single cursor, used to turn Unity values (integers,
 * floats, vectors, colors, transforms, textures) into bytes and to read them back. Every Write
 * call stores at `position` and advances it, while tracking the furthest byte written. Read calls
 * never move the cursor; they address `position + p_offset`, so a reader rewinds `position` (for
 * example with Reset) and steps the offsets itself. Integers up to 32 bits are stored most
 * significant byte first, while 64-bit integers, floats and doubles go through BitConverter in the
 * machine's byte order. Encode64, Decode64, Compress and Decompress replace the whole backing
 * array and rewind the cursor.
 */
using UnityEngine;

using LZMA = SevenZip.Compression.LZMA;
using System;

namespace jaldatec.system
{
    // Wrapper class to handle binary data
    public class ByteArray
    {
        // ------------------ Vars ------------------------
        public uint position;
        /// <summary>
        /// Backing storage, allocated by a constructor and never grown by writes; only Encode64,
        /// Decode64, Compress and Decompress swap it for a new array. A write past its end throws
        /// IndexOutOfRangeException.
        /// </summary>
        private byte[] m_data;
        /// <summary>
        /// High-water mark: the largest value position has reached after a write, so rewinding and
        /// rewriting shorter data does not shrink it.
        /// </summary>
        private int m_byteLength;

        // ------------------ Getters ------------------------
        public byte[] data { get { return m_data; } }
        /// <summary>
        /// Capacity of the backing array, which can exceed byteLength when the buffer is only
        /// partly written.
        /// </summary>
        public int length { get { return m_data.Length; } }
        public int byteLength { get { return m_byteLength; } }
        /// <summary>
        /// Example: 2048 written bytes give a KbLength of 2 and an MbLength of 2/1024.
        /// </summary>
        public float KbLength { get { return (float)m_byteLength / 1024f; } }
        public float MbLength { get { return (float)KbLength / 1024f; } }

        // -------------------------------------------------
        //                       Creation
        // -------------------------------------------------
        public ByteArray(uint p_length, uint p_element_size = 1)
        {
            // Capacity is count times element size, so 10 elements of 4 bytes allocate 40 bytes;
            // the content starts zeroed and nothing counts as written.
            m_data = new byte[p_length * p_element_size];
            position = 0;
            m_byteLength = 0;
        }

        /// <summary>
        /// Sizes the buffer from the texture's pixel count and bytes per pixel, fills it with
        /// WriteTexture, then rewinds so that reads start at the first pixel.
        /// </summary>
        public ByteArray(Texture2D p_texture)
        {
            Color[] l_pixels = p_texture.GetPixels();
            uint l_length = (uint)l_pixels.Length;
            // Formats not listed in the switch keep this default of 4 bytes per pixel.
            uint l_depth = 4;
            switch (p_texture.format)
            {
                case TextureFormat.Alpha8: l_depth = 1; break;
                case TextureFormat.ARGB32: l_depth = 4; break;
                case TextureFormat.RGBA32: l_depth = 4; break;
                case TextureFormat.RGB24: l_depth = 3; break;
            }
            m_data = new byte[l_length * l_depth];
            m_byteLength = 0;
            position = 0;
            WriteTexture(p_texture);
            position = 0;
        }

        // -------------------------------------------------
        //                        Clear
        // -------------------------------------------------
        public void Reset()
        {
            // Only rewinds the cursor; the data and byteLength stay, so the following writes
            // overwrite existing bytes in place.
            position = 0;
        }

        // -------------------------------------------------
        //                        Write
        // -------------------------------------------------
        public void Write(byte[] v)
        {
            // Bytes are copied one at a time, and byteLength is updated after each copy.
            for (uint i = 0; i < v.Length; ++i)
            {
                m_data[position++] = v[i];
                m_byteLength = (int)Mathf.Max((float)m_byteLength, (float)position);
            }
        }

        public void Write(byte v)
        {
            m_data[position++] = v;
            m_byteLength = (int)Mathf.Max((float)m_byteLength, (float)position);
        }

        /// <summary>
        /// Keeps only the low 8 bits of the UTF-16 code unit, so a character above 255 loses its
        /// high byte.
        /// </summary>
        public void Write(char v)
        {
            m_data[position++] = (byte)v;
            m_byteLength = (int)Mathf.Max((float)m_byteLength, (float)position);
        }

        public void Write(string v)
        {
            // Writes one byte per character with no length prefix or terminator, so a reader needs
            // the length from elsewhere.
            for (int i = 0; i < v.Length; ++i) Write(v[i]);
        }

        /// <summary>
        /// Big-endian, high byte first, storing only the low 16 bits: 0x1234 writes 12 then 34.
        /// </summary>
        public void WriteInt16(uint v)
        {
            m_data[position++] = (byte)((v >> 8) & 0xff);
            m_data[position++] = (byte)(v & 0xff);
            m_byteLength = (int)Mathf.Max((float)m_byteLength, (float)position);
        }

        /// <summary>
        /// Same layout as the uint overload; -2 writes FF FE because the right shift keeps the sign
        /// bits.
        /// </summary>
        public void WriteInt16(int v)
        {
            m_data[position++] = (byte)((v >> 8) & 0xff);
            m_data[position++] = (byte)(v & 0xff);
            m_byteLength = (int)Mathf.Max((float)m_byteLength, (float)position);
        }

        /// <summary>
        /// Stores the low 24 bits most significant first, so 0x0A0B0C writes 0A 0B 0C.
        /// </summary>
        public void WriteInt24(uint v)
        {
            m_data[position++] = (byte)((v >> 16) & 0xff);
            m_data[position++] = (byte)((v >> 8) & 0xff);
            m_data[position++] = (byte)(v & 0xff);
            m_byteLength = (int)Mathf.Max((float)m_byteLength, (float)position);
        }

        public void WriteInt24(int v)
        {
            m_data[position++] = (byte)((v >> 16) & 0xff);
            m_data[position++] = (byte)((v >> 8) & 0xff);
            m_data[position++] = (byte)(v & 0xff);
            m_byteLength = (int)Mathf.Max((float)m_byteLength, (float)position);
        }

        /// <summary>
        /// Most significant byte first; ReadInt32 and ReadUInt32 decode this same order.
        /// </summary>
        public void WriteInt32(uint v)
        {
            m_data[position++] = (byte)((v >> 24) & 0xff);
            m_data[position++] = (byte)((v >> 16) & 0xff);
            m_data[position++] = (byte)((v >> 8) & 0xff);
            m_data[position++] = (byte)(v & 0xff);
            m_byteLength = (int)Mathf.Max((float)m_byteLength, (float)position);
        }

        public void WriteInt32(int v)
        {
            m_data[position++] = (byte)((v >> 24) & 0xff);
            m_data[position++] = (byte)((v >> 16) & 0xff);
            m_data[position++] = (byte)((v >> 8) & 0xff);
            m_data[position++] = (byte)(v & 0xff);
            m_byteLength = (int)Mathf.Max((float)m_byteLength, (float)position);
        }

        /// <summary>
        /// Unlike the 16-, 24- and 32-bit writers, this goes through BitConverter and so uses the
        /// machine byte order; ReadInt64 and ReadUInt64 use the same conversion.
        /// </summary>
        public void WriteInt64(ulong v)
        {
            Write(BitConverter.GetBytes(v));
        }

        public void WriteInt64(long v)
        {
            Write(BitConverter.GetBytes(v));
        }

        /// <summary>
        /// Stored as a single byte: 1 for true, 0 for false.
        /// </summary>
        public void Write(bool v)
        {
            Write((byte)(v ? 1 : 0));
        }

        /// <summary>
        /// Four bytes in BitConverter order; the vector, quaternion, matrix and transform writers
        /// all build on this.
        /// </summary>
        public void Write(float v)
        {
            Write(BitConverter.GetBytes(v));
        }

        public void Write(Vector2 v)
        {
            Write(v.x);
            Write(v.y);
        }

        public void Write(Vector3 v)
        {
            Write(v.x);
            Write(v.y);
            Write(v.z);
        }

        public void Write(Vector4 v)
        {
            Write(v.x);
            Write(v.y);
            Write(v.z);
            Write(v.w);
        }

        /// <summary>
        /// Written in x, y, z, w order as 16 bytes, the order ReadQuaternion expects.
        /// </summary>
        public void Write(Quaternion v)
        {
            Write(v.x);
            Write(v.y);
            Write(v.z);
            Write(v.w);
        }

        /// <summary>
        /// Writes 16 floats (64 bytes) in the matrix indexer's order 0 to 15; ReadMatrix4 reads
        /// back in the same order.
        /// </summary>
        public void Write(Matrix4x4 v)
        {
            for (int i = 0; i < 16; ++i) Write(v[i]);
        }

        /// <summary>
        /// Takes 40 bytes: position at 0 (12 bytes), rotation at 12 (16 bytes) and scale at 28 (12
        /// bytes), the offsets ReadTransform uses. Only local values are stored.
        /// </summary>
        public void Write(Transform v)
        {
            Write(v.localPosition);
            Write(v.localRotation);
            Write(v.localScale);
        }

        /// <summary>
        /// Each channel is scaled by 255 and truncated, so r = 0.5 becomes 127; the channels are
        /// then packed into 3 bytes in R, G, B order.
        /// </summary>
        public void WriteRGB(Color v)
        {
            byte r = (byte)(v.r * 255f);
            byte g = (byte)(v.g * 255f);
            byte b = (byte)(v.b * 255f);
            WriteInt24((uint)r << 16 | (uint)g << 8 | (uint)b);
        }

        /// <summary>
        /// Packs R, G, B, A into 4 bytes in that order; ReadRGBA unpacks the same layout.
        /// </summary>
        public void WriteRGBA(Color v)
        {
            byte r = (byte)(v.r * 255f);
            byte g = (byte)(v.g * 255f);
            byte b = (byte)(v.b * 255f);
            byte a = (byte)(v.a * 255f);
            WriteInt32((uint)r << 24 | (uint)g << 16 | (uint)b << 8 | (uint)a);
        }

        /// <summary>
        /// Same as WriteRGBA but with alpha first; ReadARGB unpacks this layout.
        /// </summary>
        public void WriteARGB(Color v)
        {
            byte r = (byte)(v.r * 255f);
            byte g = (byte)(v.g * 255f);
            byte b = (byte)(v.b * 255f);
            byte a = (byte)(v.a * 255f);
            WriteInt32((uint)a << 24 | (uint)r << 16 | (uint)g << 8 | (uint)b);
        }

        /// <summary>
        /// Writes the pixels in GetPixels order and picks the per-pixel encoding from the texture
        /// format; any format other than the four listed adds no bytes.
        /// </summary>
        public void WriteTexture(Texture2D p_texture)
        {
            Color[] l_pixels = p_texture.GetPixels();
            Color l_pixel;
            for (int i = 0; i < l_pixels.Length; ++i)
            {
                l_pixel = l_pixels[i];
                switch (p_texture.format)
                {
                    case TextureFormat.Alpha8: Write((byte)(l_pixel.a * 255f)); break;
                    case TextureFormat.ARGB32: WriteARGB(l_pixel); break;
                    case TextureFormat.RGBA32: WriteRGBA(l_pixel); break;
                    case TextureFormat.RGB24: WriteRGB(l_pixel); break;
                }
            }
        }

        /// <summary>
        /// Stored as 8 bytes in BitConverter order and read back by ReadDouble.
        /// </summary>
        public void Write(double v)
        {
            Write(BitConverter.GetBytes(v));
        }

        // -------------------------------------------------
        //                          Read
        // -------------------------------------------------
        public byte[] Read(uint p_offset = 0, uint p_length = 0)
        {
            // A length of 0 means the array's full capacity, not byteLength. Bytes are copied from
            // position + p_offset onward without moving the cursor.
            uint l_length = p_length > 0 ? p_length : (uint)m_data.Length;
            byte[] v = new byte[l_length];
            for (uint i = 0; i < l_length; ++i)
            {
                v[i] = m_data[position + p_offset + i];
            }
            return v;
        }

        /// <summary>
        /// Peeks at one byte at position + p_offset; the cursor stays put, as it does for every
        /// reader here.
        /// </summary>
        public byte ReadInt8(uint p_offset = 0)
        {
            return m_data[position + p_offset];
        }

        public char ReadChar(uint p_offset = 0)
        {
            return (char)m_data[position + p_offset];
        }

        public string ReadString(uint p_offset = 0, uint p_length = 0)
        {
            // As in Read, a length of 0 takes the full capacity. Each byte becomes one char with
            // the same code, the inverse of Write(string).
            uint l_length = p_length > 0 ? p_length : (uint)m_data.Length;
            string v = string.Empty;
            for (int i = 0; i < l_length; ++i)
            {
                v += (char)m_data[position + p_offset + i];
            }
            return v;
        }

        public short ReadInt16(uint p_offset = 0)
        {
            // Rebuilds a big-endian 16-bit value; the cast to short restores the sign, so FF FE
            // gives -2 where ReadUInt16 gives 65534.
            return (short)((m_data[position + p_offset] << 8) | m_data[position + p_offset + 1]);
        }

        public ushort ReadUInt16(uint p_offset = 0)
        {
            return (ushort)((m_data[position + p_offset] << 8) | m_data[position + p_offset + 1]);
        }

        public int ReadInt32(uint p_offset = 0)
        {
            return (m_data[position + p_offset] << 24) | (m_data[position + p_offset + 1] << 16) | (m_data[position + p_offset + 2] << 8) | m_data[position + p_offset + 3];
        }

        public uint ReadUInt32(uint p_offset = 0)
        {
            return ((uint)m_data[position + p_offset] << 24) | ((uint)m_data[position + p_offset + 1] << 16) | ((uint)m_data[position + p_offset + 2] << 8) | (uint)m_data[position + p_offset + 3];
        }

        public int ReadInt24(uint p_offset = 0)
        {
            byte l_byte_0 = m_data[position + p_offset];
            byte l_byte_1 = m_data[position + p_offset + 1];
            byte l_byte_2 = m_data[position + p_offset + 2];
            // There is no sign extension: FF FF FF reads as 16777215, the same value ReadUInt24
            // returns.
            int l_value = ((int)l_byte_0 << 16) | ((int)l_byte_1 << 8) | (int)l_byte_2;
            return l_value;
        }

        public uint ReadUInt24(uint p_offset = 0)
        {
            byte l_byte_0 = m_data[position + p_offset];
            byte l_byte_1 = m_data[position + p_offset + 1];
            byte l_byte_2 = m_data[position + p_offset + 2];
            uint l_value = ((uint)l_byte_0 << 16) | ((uint)l_byte_1 << 8) | (uint)l_byte_2;
            return l_value;
        }

        public long ReadInt64(uint p_offset = 0)
        {
            // Reads 8 bytes in BitConverter order, pairing with WriteInt64.
            return BitConverter.ToInt64(m_data, (int)(position + p_offset));
        }

        public ulong ReadUInt64(uint p_offset = 0)
        {
            return BitConverter.ToUInt64(m_data, (int)(position + p_offset));
        }

        public float ReadFloat(uint p_offset = 0)
        {
            return BitConverter.ToSingle(m_data, (int)(position + p_offset));
        }

        public Vector2 ReadVector2(uint p_offset = 0)
        {
            // Floats sit 4 bytes apart, so the vector and quaternion readers fetch components at
            // p_offset, +4, +8 and +12.
            return new Vector2(ReadFloat(p_offset), ReadFloat(p_offset + 4));
        }

        public Vector3 ReadVector3(uint p_offset = 0)
        {
            return new Vector3(ReadFloat(p_offset), ReadFloat(p_offset + 4), ReadFloat(p_offset + 8));
        }

        public Vector4 ReadVector4(uint p_offset = 0)
        {
            return new Vector4(ReadFloat(p_offset), ReadFloat(p_offset + 4), ReadFloat(p_offset + 8), ReadFloat(p_offset + 12));
        }

        public Quaternion ReadQuaternion(uint p_offset = 0)
        {
            return new Quaternion(ReadFloat(p_offset), ReadFloat(p_offset + 4), ReadFloat(p_offset + 8), ReadFloat(p_offset + 12));
        }

        public Color ReadRGB(uint p_offset = 0)
        {
            // Unpacks the 3-byte layout of WriteRGB, with alpha fixed at 1. A stored 127 comes
            // back as 127/255 (about 0.498), not the 0.5 that was written.
            uint l_value = ReadUInt24(p_offset);
            float r = (float)((l_value >> 16) & 0xff) / 255f;
            float g = (float)((l_value >> 8) & 0xff) / 255f;
            float b = (float)(l_value & 0xff) / 255f;
            return new Color(r, g, b, 1);
        }

        public Color ReadARGB(uint p_offset = 0)
        {
            uint l_value = ReadUInt32(p_offset);
            // Alpha comes from the top byte, matching the order WriteARGB uses.
            float a = (float)(l_value >> 24) / 255f;
            float r = (float)((l_value >> 16) & 0xff) / 255f;
            float g = (float)((l_value >> 8) & 0xff) / 255f;
            float b = (float)(l_value & 0xff) / 255f;
            return new Color(r, g, b, a);
        }

        public Color ReadRGBA(uint p_offset = 0)
        {
            uint l_value = ReadUInt32(p_offset);
            float r = (float)(l_value >> 24) / 255f;
            float g = (float)((l_value >> 16) & 0xff) / 255f;
            float b = (float)((l_value >> 8) & 0xff) / 255f;
            float a = (float)(l_value & 0xff) / 255f;
            return new Color(r, g, b, a);
        }

        public Matrix4x4 ReadMatrix4(uint p_offset = 0)
        {
            Matrix4x4 l_matrix = Matrix4x4.zero;
            // Fills indices 0 to 15 from 4-byte steps, the order Write(Matrix4x4) uses.
            for (uint i = 0; i < 16; ++i)
                l_matrix[(int)i] = ReadFloat(p_offset + i * 4);
            return l_matrix;
        }

        public void ReadTransform(Transform p_transform, uint p_offset = 0)
        {
            // Offsets 0, 12 and 28 follow the 40-byte layout written by Write(Transform).
            p_transform.localPosition = ReadVector3(p_offset);
            p_transform.localRotation = ReadQuaternion(p_offset + 12);
            p_transform.localScale = ReadVector3(p_offset + 28);
        }

        public double ReadDouble(uint p_offset = 0)
        {
            return BitConverter.ToDouble(m_data, (int)(position + p_offset));
        }

        public Texture2D ReadTexture2D(int p_width, int p_height, TextureFormat p_format = TextureFormat.RGBA32, uint p_offset = 0)
        {
            // Pixel i of the buffer goes to x = i % width and y = i / width, so with width 4, i =
            // 9 lands at (1, 2). Byte offsets are relative to position.
            Texture2D l_texture = new Texture2D(p_width, p_height, p_format, false);
            uint l_size = (uint)(p_width * p_height);
            int x, y;
            switch (p_format)
            {
                case TextureFormat.Alpha8:
                    for (int i = 0; i < l_size; ++i)
                    {
                        x = i % p_width;
                        y = i / p_width;
                        // Alpha8 uses one byte per pixel and produces black with that alpha.
                        float l_a = (float)ReadInt8((uint)i) / 255f;
                        l_texture.SetPixel(x, y, new Color(0, 0, 0, l_a));
                    }
                    break;
                case TextureFormat.RGBA32:
                    for (int i = 0; i < l_size; ++i)
                    {
                        x = i % p_width;
                        y = i / p_width;
                        // Four bytes per pixel, so pixel i starts at byte i * 4.
                        l_texture.SetPixel(x, y, ReadRGBA((uint)(i * 4)));
                    }
                    break;
                case TextureFormat.ARGB32:
                    for (int i = 0; i < l_size; ++i)
                    {
                        x = i % p_width;
                        y = i / p_width;
                        l_texture.SetPixel(x, y, ReadARGB((uint)(i * 4)));
                    }
                    break;
            }
            // SetPixel changes take effect on the texture only after Apply.
            l_texture.Apply();
            return l_texture;
        }

        // -------------------------------------------
        // Encode64 / Decode64 / Compress / Decompress

        public string Encode64()
        {
            // Encodes the whole array, including any unwritten tail beyond byteLength. The buffer
            // is then rebuilt to hold the base64 text, one ASCII byte per character, so its
            // capacity becomes the encoded length; 6 bytes become 8 characters.
            string l_encoded = Convert.ToBase64String(m_data);
            m_data = new byte[l_encoded.Length];
            m_byteLength = m_data.Length;
            position = 0;
            Write(l_encoded);
            // Rewinds so that the text can be read back from the start, as Decode64 does.
            position = 0;
            return l_encoded;
        }

        public void Decode64()
        {
            // Reads the entire array as text, since a length of 0 means full capacity, so the
            // array must hold only base64 characters, as Encode64 leaves it.
            position = 0;
            string l_encoded = ReadString();
            m_data = Convert.FromBase64String(l_encoded);
            m_byteLength = m_data.Length;
        }

        public void Compress()
        {
            position = 0;
            // Compresses the whole array, not just the first byteLength bytes; the result replaces
            // the buffer, and byteLength becomes the compressed size.
            m_data = LZMA.LZMA.Compress(m_data);
            m_byteLength = m_data.Length;
        }

        public void Decompress()
        {
            position = 0;
            // Reverses Compress; capacity and byteLength both become the decompressed size.
            m_data = LZMA.LZMA.Decompress(m_data);
            m_byteLength = m_data.Length;
        }
    }

    /// <summary>
    /// Plain generic key/value holder with public fields and no behavior.
    /// </summary>
    public class DictionaryPair<U, V>
    {
        public U Key;
        public V Value;
    }
}
