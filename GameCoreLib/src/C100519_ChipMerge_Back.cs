/// <summary>
/// 碎片合成 (ReqChipMerge): the recipe merged and how many, in the request's order; handled as an
/// item merge.
/// </summary>
public class C100519_ChipMerge_Back
{
    public static void parseData()
    {
        C100517_ItemMerge_Back.parseData();
    }
}
