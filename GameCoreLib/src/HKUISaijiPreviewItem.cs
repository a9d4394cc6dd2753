/*
 * Fills a stage-preview row from a season arrangement record with its icon, sub-stage name and
 * required score, and returns without changes for a null record.
 */
using UnityEngine;

public class HKUISaijiPreviewItem : MonoBehaviour
{

    public UISprite stageIcon;

    public UILabel stageName;

    public UILabel stageJifen;

    private table_season_arrangement data = null;


    public void SetData(table_season_arrangement _data)
    {
        if (_data == null)
        {
            return;
        }
        data = _data;

        HKIconManager.SetImage(this.stageIcon, HKAtlasDefine.Season_N, data.icon);
        this.stageName.text = data.sub_stage_name_i18n;
        string jifen = string.Format(HKI18NDefine.SaijiJifenReach, _data.score);
        // Sub-stage 0 uses its own text, formatted with both the score and the season's maximum
        // level.
        if(data.sub_stage == 0)
        {
            jifen = string.Format(HKI18NDefine.SaijiJifenReachGuowang, data.score, HKGameParam.season_max_level);
        }
        this.stageJifen.text = jifen;
    }
}
