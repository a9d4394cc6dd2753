/*
 * Shows a season stage as a target entry, tinted by whether the player's current stage id is below
 * it, and passes clicks to its owner through mClick.
 */
using UnityEngine;

public class HKUISaijiTargetItem : MonoBehaviour {

    public UISprite stageIcon;

    public UILabel stageName;

    public UISprite bgSprite;

    private table_season_arrangement data = null;
    public table_season_arrangement Data
    {
        get
        {
            return data;
        }
    }

    public delegate void ItemClick(HKUISaijiTargetItem _item);
    public ItemClick mClick = null;

    public void SetData(table_season_arrangement _data)
    {
        if (_data == null)
        {
            return;
        }
        data = _data;

        HKIconManager.SetImage(stageIcon, HKAtlasDefine.Season_N, _data.icon);
        stageName.text = _data.sub_stage_name_i18n;
        // When CurrSeasonData exists, the id comparison below decides the result and replaces the
        // HasRewardWangzhe value set just before it. isUsed stays true only when there is no
        // current data or the record's id is above CurrStageId. For example, with CurrStageId 4,
        // id 3 gives false and id 5 gives true.
        bool isUsed = true;
        if(HKSingletonMonoBehaviour<HKSaijiDataManager>.GetInstance().CurrSeasonData != null)
        {
            //当前阶段是特殊段位
            if(HKSingletonMonoBehaviour<HKSaijiDataManager>.GetInstance().CurrSeasonData.sub_stage == 0)
            {
                //如果已经领取过王者奖励 checked
                isUsed = HKSingletonMonoBehaviour<HKSaijiDataManager>.GetInstance().HasRewardWangzhe;
            }
            
            //玩家当前段位 > 此项段位 隐藏
            if (HKSingletonMonoBehaviour<HKSaijiDataManager>.GetInstance().CurrStageId >= data.id)
            {
                isUsed = false;
            }
            else
            {
                isUsed = true;
            }
        }

        // True applies a cyan tint with grey text; false keeps the sprites white with a pale
        // yellow name.
        if (isUsed)
        {
            this.stageIcon.color = new Color(0 / 255f, 255 / 255f, 255 / 255f);
            this.bgSprite.color = new Color(0 / 255f, 255 / 255f, 255 / 255f);
            this.stageName.color = new Color(105 / 255f, 105 / 255f, 105 / 255f);
        }
        else
        {
            this.stageIcon.color = new Color(255 / 255f, 255 / 255f, 255 / 255f);
            this.bgSprite.color = new Color(255 / 255f, 255 / 255f, 255 / 255f);
            this.stageName.color = new Color(233/255f, 229 / 255f, 185 / 255f);
        }
    }



    public void OnClick()
    {
        if(mClick != null)
        {
            mClick(this);
        }
    }
}
