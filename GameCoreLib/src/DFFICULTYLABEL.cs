/// <summary>
/// Instance difficulty labels, compared with table_instance_model.instance_difficulty and
/// table_instance_stars_box.difficulty as numbers. Hard (EXPERT) is 2, as the item-source text
/// picks the hard wording for difficulty 2; NORMAL = 1 beside it; the numbers of the holiday
/// labels (SUMMMER, HALLOWEEN) are a guess: they follow in order.
/// </summary>
public enum DFFICULTYLABEL
{
    NONE = 0,
    NORMAL = 1,
    EXPERT = 2,
    SUMMMER = 3,
    HALLOWEEN = 4,
}
