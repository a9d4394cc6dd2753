/*
 * Keeps released HKStringListCacche objects on a locked stack. Get pops the one released last or
 * makes a new one, and Recycle, usable only inside this assembly, pushes one back.
 */
using System.Collections.Generic;

namespace ElnoDex
{
    /// <summary>
    /// Hands out string cachers, reusing the released ones.
    /// </summary>
    public class HKStringCacheFactory
    {
        private static readonly Stack<HKStringListCacche> freeCachers = new Stack<HKStringListCacche>();

        public static HKStringListCacche Get()
        {
            lock (freeCachers)
            {
                return freeCachers.Count > 0 ? freeCachers.Pop() : new HKStringListCacche();
            }
        }

        internal static void Recycle(HKStringListCacche _cacher)
        {
            lock (freeCachers)
            {
                freeCachers.Push(_cacher);
            }
        }
    }
}
