using UnityEngine;

/// <summary>
/// The rank cell shared by the ranking rows: the first three places get the rank frame, every
/// place shows its number.
/// </summary>
public class HKUICommonPartLittielItem : MonoBehaviour
{
    public UISprite rankIco;
    public UILabel rankLabel;

    public void SetData(int _rank)
    {
        string rankIcoName = string.Empty;
        bool hasRankingIco = CommonTools.GetRankingIco(_rank, out rankIcoName);
        rankIco.gameObject.SetActive(hasRankingIco);
        if (hasRankingIco)
        {
            HKIconManager.SetImage(rankIco, HKAtlasDefine.CITY_ICON_N, rankIcoName);
        }
        rankLabel.text = _rank.ToString();
    }
}
