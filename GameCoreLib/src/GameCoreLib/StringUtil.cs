using System.Collections.Generic;

namespace GameCoreLib
{
    public class StringUtil
    {
        /// <summary>
        /// The ids in a table field joined by '#' (as kind_param holds them): "3#5" gives [3, 5];
        /// parts that are no number are skipped.
        /// </summary>
        public int[] SplitIds(string _ids)
        {
            List<int> ids = new List<int>();
            if (!string.IsNullOrEmpty(_ids))
            {
                string[] parts = _ids.Split('#');
                for (int i = 0; i < parts.Length; i++)
                {
                    int id;
                    if (int.TryParse(parts[i].Trim(), out id))
                    {
                        ids.Add(id);
                    }
                }
            }
            return ids.ToArray();
        }
    }
}
