// Stand-in for the Unity engine: Rect, a 2D rectangle.
using System;

namespace UnityEngine
{
    [Serializable]
    public partial struct Rect : IEquatable<Rect>
    {
        float m_x, m_y, m_width, m_height;

        public Rect(float x, float y, float width, float height) { m_x = x; m_y = y; m_width = width; m_height = height; }
        public Rect(Vector2 position, Vector2 size) : this(position.x, position.y, size.x, size.y) { }

        public static Rect zero { get { return new Rect(0f, 0f, 0f, 0f); } }

        public float x { get { return m_x; } set { m_x = value; } }
        public float y { get { return m_y; } set { m_y = value; } }
        public float width { get { return m_width; } set { m_width = value; } }
        public float height { get { return m_height; } set { m_height = value; } }
        public Vector2 position { get { return new Vector2(m_x, m_y); } set { m_x = value.x; m_y = value.y; } }
        public Vector2 size { get { return new Vector2(m_width, m_height); } set { m_width = value.x; m_height = value.y; } }
        public Vector2 center
        {
            get { return new Vector2(m_x + m_width / 2f, m_y + m_height / 2f); }
            set { m_x = value.x - m_width / 2f; m_y = value.y - m_height / 2f; }
        }
        public Vector2 min { get { return new Vector2(xMin, yMin); } }
        public Vector2 max { get { return new Vector2(xMax, yMax); } }
        /// <summary>
        /// The getters order the edges by size, which differs from Unity, where xMin is x and xMax
        /// is x + width as stored. With x 10 and width -4, Unity gives xMin 10 and xMax 6, and
        /// Contains is then false for every point. Here xMin is 6, xMax is 10, and points between
        /// them are contained.
        /// </summary>
        public float xMin { get { return Math.Min(m_x, m_x + m_width); } set { float old = xMax; m_x = value; m_width = old - m_x; } }
        public float yMin { get { return Math.Min(m_y, m_y + m_height); } set { float old = yMax; m_y = value; m_height = old - m_y; } }
        public float xMax { get { return Math.Max(m_x, m_x + m_width); } set { m_width = value - m_x; } }
        public float yMax { get { return Math.Max(m_y, m_y + m_height); } set { m_height = value - m_y; } }

        public void Set(float x, float y, float width, float height) { m_x = x; m_y = y; m_width = width; m_height = height; }
        public bool Contains(Vector2 p) { return p.x >= xMin && p.x < xMax && p.y >= yMin && p.y < yMax; }
        public bool Contains(Vector3 p) { return Contains((Vector2)p); }

        public static bool operator ==(Rect a, Rect b) { return a.Equals(b); }
        public static bool operator !=(Rect a, Rect b) { return !a.Equals(b); }
        public bool Equals(Rect o) { return m_x.Equals(o.m_x) && m_y.Equals(o.m_y) && m_width.Equals(o.m_width) && m_height.Equals(o.m_height); }
        public override bool Equals(object o) { return o is Rect r && Equals(r); }
        public override int GetHashCode() { return m_x.GetHashCode() ^ (m_width.GetHashCode() << 2) ^ (m_y.GetHashCode() >> 2) ^ (m_height.GetHashCode() >> 1); }
        public override string ToString() { return string.Format("(x:{0:F2}, y:{1:F2}, width:{2:F2}, height:{3:F2})", m_x, m_y, m_width, m_height); }
    }
}
