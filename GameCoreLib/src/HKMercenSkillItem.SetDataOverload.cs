public partial class HKMercenSkillItem
{
    /// <summary>
    /// A skill not learned yet, shown by its level-1 row without a level.
    /// </summary>
    public void SetData(int _spellId)
    {
        SetData(_spellId, 1, false, false);
    }
}
