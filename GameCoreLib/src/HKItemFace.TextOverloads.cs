/// <summary>
/// The one-argument forms of SetNameState and SetItemNumState that HKRefine and HKShengXing call:
/// they show the text.
/// </summary>
public partial class HKItemFace
{
    public void SetNameState(string name_txt)
    {
        SetNameState(name_txt, true);
    }

    public void SetItemNumState(string num)
    {
        SetItemNumState(num, true);
    }
}
