/*
 * Shows one guild altar reward slot. SetData picks the icon from the reward type string: "gold",
 * "diamond" and "guildMoney" get a fixed currency sprite with the quality-6 frame, and any other
 * string is treated as an item id for HKUIItem. It then writes the amount text into numLabel.
 * Awake hides that label when isShowNum is false.
 */
using UnityEngine;

public class GuildAltarGiftItem : MonoBehaviour {
    public bool isShowNum = true;
    public UILabel numLabel;
    public HKUIItem item;
    public int itemDataId;

    void Awake() {
        numLabel.gameObject.SetActive(isShowNum);
    }
    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    public void SetData(string type, string num) {
        itemDataId = 0;
        // The currency branches paint directly onto the item's sprites with the component
        // disabled; only the item branch below turns it back on.
        item.enabled = false;
        if (type == "gold") {
            SetGoldData(num);
        }
        else if (type == "diamond") {
            SetDiamond(num);
        } 
        else if (type == "guildMoney") {
            SetGuildMoney(num);
        }
        else {
            item.enabled = true;
            // Any unrecognised type string goes through int.Parse, so a non-numeric value throws
            // before the amount label is written.
            SetItemData(int.Parse(type), num);
        }
        numLabel.text = num;
    }

    public void SetGoldData(string num) {
        string imgQuality = HKItemDefine.GetQualityImage(6);
        HKIconManager.SetImage(item.spriteIcon, HKAtlasDefine.COMMON_ICON_N,
            "Coin_icon", false);
        HKIconManager.SetImage(item.spriteGrade, HKAtlasDefine.COMMON_ICON_N,
            imgQuality, false);
    }
    public void SetDiamond(string num) {
        string imgQuality = HKItemDefine.GetQualityImage(6);
        HKIconManager.SetImage(item.spriteIcon, HKAtlasDefine.COMMON_ICON_N,
           "Diamond_icon", false);
        HKIconManager.SetImage(item.spriteGrade, HKAtlasDefine.COMMON_ICON_N,
            imgQuality, false);
    }

    public void SetGuildMoney(string num)
    {
        string imgQuality = HKItemDefine.GetQualityImage(6);
        HKIconManager.SetImage(item.spriteIcon, HKAtlasDefine.COMMON_ICON_N,
           "UI_Union_Money", false);
        HKIconManager.SetImage(item.spriteGrade, HKAtlasDefine.COMMON_ICON_N,
            imgQuality, false);
    }

    public void SetItemData(int itemId, string num) {
        item.SetData(itemId, CommonTools.HKUIItemType.ShowItemInfomation,
                HKUIDefine.WindowType.GuildAltarWindow);
    }
}
