// Stand-in for the Unity engine: TextAsset, a text or binary file's contents.
using System.Text;

namespace UnityEngine
{
    public partial class TextAsset : Object
    {
        readonly byte[] m_bytes;

        public TextAsset() : this(new byte[0]) { }
        public TextAsset(string text) : this(Encoding.UTF8.GetBytes(text ?? "")) { }
        internal TextAsset(byte[] bytes) { m_bytes = bytes; }

        public byte[] bytes { get { return (byte[])m_bytes.Clone(); } }
        public string text
        {
            get
            {
                int bom = m_bytes.Length >= 3 && m_bytes[0] == 0xEF && m_bytes[1] == 0xBB && m_bytes[2] == 0xBF ? 3 : 0;
                return Encoding.UTF8.GetString(m_bytes, bom, m_bytes.Length - bom);
            }
        }
        public override string ToString() { return text; }
    }
}
