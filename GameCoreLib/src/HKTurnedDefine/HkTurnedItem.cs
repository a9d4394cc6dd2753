using static HKSpriteDefine;

namespace HKTurnedDefine
{
    /// <summary>
    /// One transformation form of the hero: its level-table id, whether it is open, its star-up
    /// exp, its advancement stage (jinShengLv) and its place in the form list.
    /// </summary>
    public class HkTurnedItem
    {
        /// <summary>
        /// table_turned_level id of the form's current level.
        /// </summary>
        public int id;
        public HKPlayerState turnedType = HKPlayerState.None;
        public bool IsOpen;
        public int exp;
        /// <summary>
        /// 进阶等级; type * 100 + jinShengLv is the table_turned_jinsheng key.
        /// </summary>
        public int jinShengLv;
        public int SortOrderId;
    }
}
