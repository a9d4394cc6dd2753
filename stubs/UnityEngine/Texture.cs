// Stand-in for the Unity engine: Texture and Texture2D, pixels kept in memory.
using System;

namespace UnityEngine
{
    public partial class Texture : Object
    {
        public virtual int width { get; set; }
        public virtual int height { get; set; }
    }

    public sealed partial class Texture2D : Texture
    {
        Color[] m_pixels;
        int m_w, m_h;

        public Texture2D(int width, int height) : this(width, height, TextureFormat.RGBA32, true) { }
        /// <summary>
        /// The mipChain argument is ignored and no mip levels are kept, where Unity builds a mipmap
        /// chain when it is true.
        /// </summary>
        public Texture2D(int width, int height, TextureFormat textureFormat, bool mipChain)
        {
            format = textureFormat;
            Resize(width, height);
        }

        public override int width { get { return m_w; } set { } }
        public override int height { get { return m_h; } set { } }
        public TextureFormat format { get; private set; }

        void Resize(int w, int h)
        {
            m_w = Math.Max(1, w); m_h = Math.Max(1, h);
            m_pixels = new Color[m_w * m_h];
        }

        public void SetPixel(int x, int y, Color color) { if (x >= 0 && y >= 0 && x < m_w && y < m_h) m_pixels[y * m_w + x] = color; }
        public Color[] GetPixels() { return (Color[])m_pixels.Clone(); }
        /// <summary>
        /// Both Apply overloads do nothing here; in Unity they upload the changed pixels to the
        /// GPU.
        /// </summary>
        public void Apply() { }
        public void Apply(bool updateMipmaps) { }

        // Reads the size from a PNG or JPEG header; the pixels themselves can't be decoded here and stay blank.
        public bool LoadImage(byte[] data)
        {
            if (data == null || data.Length < 24) return false;
            if (data[0] == 0x89 && data[1] == 'P' && data[2] == 'N' && data[3] == 'G')
            {
                Resize(BigEndian(data, 16), BigEndian(data, 20));
                return true;
            }
            if (data[0] == 0xFF && data[1] == 0xD8)
            {
                for (int i = 2; i + 9 < data.Length;)
                {
                    if (data[i] != 0xFF) return false;
                    byte marker = data[i + 1];
                    int len = (data[i + 2] << 8) | data[i + 3];
                    if (marker >= 0xC0 && marker <= 0xC3)
                    {
                        Resize((data[i + 7] << 8) | data[i + 8], (data[i + 5] << 8) | data[i + 6]);
                        return true;
                    }
                    i += 2 + len;
                }
            }
            return false;
        }
        static int BigEndian(byte[] d, int i) { return (d[i] << 24) | (d[i + 1] << 16) | (d[i + 2] << 8) | d[i + 3]; }
    }

    public enum TextureFormat { Alpha8 = 1, ARGB4444 = 2, RGB24 = 3, RGBA32 = 4, ARGB32 = 5 }
}
