/*
 * Shows one donation option of the guild altar. guildAltarType (1 gold, 2 and 3 diamond tiers)
 * selects which columns of the level's config row fill the exp, contribution, progress and cost
 * labels and the remaining-pray counter. SetData caches the row so the donate button can pass it,
 * with the type, to OnDonationClick, which the altar window subscribes to.
 */
using UnityEngine;

public class HKUIGuildAltarDetailItem : MonoBehaviour {
    public int guildAltarType;
    public UILabel labelsExp;
    public UILabel labelsMoney;
    public UILabel labelsProgressNum;
    public UILabel labelsGold;
    public UISprite spriteGold;
    public UILabel labelDonationNum;
    public UIButton btnDonation;
    /// <summary>
    /// Config row from the last SetData call; null when no row exists for the guild's grade.
    /// </summary>
    private table_guild_up _curr;
    public OnDonationClickDelegate OnDonationClick;

    private void Awake() {
        EventDelegate.Add(btnDonation.onClick, OnBtnClick);
    }

    private void OnBtnClick() {
        UIButton go = UIButton.current;
        if (go == btnDonation) {
            // Passes back the cached row, so the owner checks against the same values this row
            // displayed.
            OnDonationClick(guildAltarType, _curr);
        }
    }

    public void SetData(table_guild_up model) {
        _curr = model;
        // Affordability uses the hero's totals read at each SetData call, so a cost colour changes
        // only when SetData runs again.
        int allDiamond = HKSpriteManager.GetInstance().Hero.Data.GetAllDiamond();
        int allGold = HKSpriteManager.GetInstance().Hero.Data.gold;
        if (model != null) {
            int dailyAltarMaxNum = HKGuildNetData.GetInstance().guildAltarMaxNum;
            if (guildAltarType == 1) {
                labelsExp.text = "+" + model.donate_gold_guild_add_exp;
                labelsMoney.text = "+" + model.donate_gold_role_add_gongxian;
                labelsProgressNum.text = "+" + model.donate_gold_guild_add_jitian;
                labelsGold.text = string.Format("[{0}]{1}[-]", allGold >= model.donate_gold_number ? "B5C9E5" : "FF0000", model.donate_gold_number);
                // Counter index is the type minus one; the colour switches once no prays remain (0
                // or less).
                int num = HKGuildNetData.GetInstance().GetGuildAltarLastNum(0);
                labelDonationNum.text = string.Format("[878A91]You can pray [{2}]{0}/{1}[-] times[-]", num, dailyAltarMaxNum, num <= 0 ? HKFontColorDefine.H_D53448 : HKFontColorDefine.H_1ECD9B);
            } else if (guildAltarType == 2) {
                labelsExp.text = "+" + model.donate_diamond1_guild_add_exp;
                labelsMoney.text = "+" + model.donate_diamond1_role_add_gongxian;
                labelsProgressNum.text = "+" + model.donate_diamond1_guild_add_jitian;
                labelsGold.text = string.Format("[{0}]{1}[-]", allDiamond >= model.donate_diamond1_number ? "B5C9E5" : "FF0000", model.donate_diamond1_number);
                int num = HKGuildNetData.GetInstance().GetGuildAltarLastNum(1);
                labelDonationNum.text = string.Format("[878A91]You can pray [{2}]{0}/{1}[-] times[-]", num, dailyAltarMaxNum, num <= 0 ? HKFontColorDefine.H_D53448 : HKFontColorDefine.H_1ECD9B);
            } else if (guildAltarType == 3) {
                labelsExp.text = "+" + model.donate_diamond2_guild_add_exp;
                labelsMoney.text = "+" + model.donate_diamond2_role_add_gongxian;
                labelsProgressNum.text = "+" + model.donate_diamond2_guild_add_jitian;
                labelsGold.text = string.Format("[{0}]{1}[-]", allDiamond >= model.donate_diamond2_number ? "B5C9E5" : "FF0000",model.donate_diamond2_number);
                int num = HKGuildNetData.GetInstance().GetGuildAltarLastNum(2);
                labelDonationNum.text = string.Format("[878A91]You can pray [{2}]{0}/{1}[-] times[-]", num, dailyAltarMaxNum, num <= 0 ? HKFontColorDefine.H_D53448 : HKFontColorDefine.H_1ECD9B);
            }
            // Puts the currency icon to the left of the centred cost label: width 60 gives -30 -
            // 10 = -40. The division is on ints, so odd widths truncate toward zero. This runs for
            // any non-null row, even when guildAltarType matches none of the three branches.
            float tempX = (-labelsGold.width) / 2 - 10;
            spriteGold.transform.localPosition = new Vector3(tempX, spriteGold.transform.localPosition.y, 0);
        } else {
            ClearProperty();
        }
    }

    public void ClearProperty() {
        // Logs the grade that has no config and blanks the text labels; the icon position and the
        // button stay as they were.
        HKDebug.Error(string.Format("没有获取当前等级为:{0}的捐献配置信息", HKGuildNetData.GetInstance().grade));
        labelsExp.text = string.Empty;
        labelsMoney.text = string.Empty;
        labelsProgressNum.text = string.Empty;
        labelsGold.text = string.Empty;
        labelDonationNum.text = string.Empty;
    }

    public delegate void OnDonationClickDelegate(int _type, table_guild_up _model);
}
