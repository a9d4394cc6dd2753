/*
 * Plain data pairing an integer ID with a description that defaults to empty.
 */
namespace HKTurnedDefine
{
    public class HkTurnedOpenCondition
    {
        public int ID;
        public string Des = string.Empty;
    }
}
