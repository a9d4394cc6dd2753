/// <summary>
/// One gem slot of an equipment position, as its inlay row describes it: the gem type it takes,
/// the hero level at which it opens by itself, and the diamonds that drill it open earlier.
/// </summary>
public class EqiupPositionGemSlotVo
{
    /// <summary>
    /// 1-based slot index (1 to 4).
    /// </summary>
    public int slot_index;

    /// <summary>
    /// Gem type (the stone's child_kind) the slot accepts.
    /// </summary>
    public int gem_type;

    /// <summary>
    /// Hero level from which the slot is open.
    /// </summary>
    public int open_level;

    /// <summary>
    /// Diamonds to drill the slot before open_level.
    /// </summary>
    public int diamond_num;
}
