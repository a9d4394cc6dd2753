/*
 * Displays one recruit reward. SetData plays the gather particle and a sound, stores the model,
 * passes it to itemShow, and lights sParticle only for grade-S mercenaries.
 */
using UnityEngine;
using GameCoreLib;

using XLua;

[Hotfix]
public class HKMercenRecruitTenItem : MonoBehaviour
{
    public HKMercenAndItemShow itemShow;

    // 添加特效显示
    public ParticleSystem intoParticle;
    public ParticleSystem sParticle;

    [HideInInspector]
    public HKMercenAndItemModel currData;

    public void ShowDefault(bool b = true)
    {
        itemShow.ShowDefault(b);

        sParticle.gameObject.SetActive(false);
    }

    public void SetData(HKMercenAndItemModel _data)
    {
        // 播放聚合特效
        HKUIManager.GetInstance().PlayUIEffect(intoParticle, false, false);
        HKUIManager.GetInstance().PlayUIEffect(intoParticle, true, false);
        HKAudio.Play("Sound_UI_MercenSLC_02");

        currData = _data;
        itemShow.SetData(currData);

        ShowItemParticle(true);
    }

    public void ShowItemParticle(bool isShow = true)
    {
        // Non-mercenary rewards return early, so ShowItemParticle(false) leaves sParticle in its
        // current state for them.
        if (currData.type != HKType.RewardItem.Mercen) 
        {
            return;
        }

        sParticle.gameObject.SetActive(isShow && currData.mercenBaseData.model.grade == HKMercensDefine.MercenGradeS);
    }
}
