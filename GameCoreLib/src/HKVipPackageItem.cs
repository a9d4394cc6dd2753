using UnityEngine;

/// <summary>
/// One VIP level entry in the super-pack list; keeps its row for the page to read back on click.
/// </summary>
public class HKVipPackageItem : MonoBehaviour
{
    public UILabel levelLabel;
    public UISprite redPoint;

    [System.NonSerialized]
    public table_vip data;

    public void SetData(table_vip _data)
    {
        data = _data;
        if (data == null) return;
        if (levelLabel != null) levelLabel.text = "VIP" + data.vip_level;
        if (redPoint != null)
        {
            // A level reached but whose super pack is not bought yet.
            var hero = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero;
            int heroLevel = hero == null ? 0 : hero.Data.VipLevel;
            bool bought = HKSingletonMonoBehaviour<HKUIVIPManager>.GetInstance().hasBuySuperPack.Contains(data.vip_level);
            redPoint.gameObject.SetActive(heroLevel >= data.vip_level && !bought);
        }
    }
}
