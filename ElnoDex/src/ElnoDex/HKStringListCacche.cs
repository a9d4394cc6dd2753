using System.Text;

namespace ElnoDex
{
    /// <summary>
    /// Gathers the parts of one message; Release joins them and hands the cacher back to
    /// HKStringCacheFactory for reuse.
    /// </summary>
    public class HKStringListCacche
    {
        private readonly StringBuilder builder = new StringBuilder();

        public HKStringListCacche Add(object _value)
        {
            builder.Append(_value);
            return this;
        }

        public string Release()
        {
            string result = builder.ToString();
            builder.Length = 0;
            HKStringCacheFactory.Recycle(this);
            return result;
        }
    }
}
