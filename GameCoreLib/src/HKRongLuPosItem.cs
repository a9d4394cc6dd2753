/*
 * One slot of the RongLu layout. Selecting a slot while a left-list entry is selected places that
 * entry into it. The placement is counted in the shared allLeftData UseNum, so an entry is placed
 * at most HasNum times. The middle slot (isMidPos) also publishes its entry as MidPosInfo.
 * GetThisPosAddRate turns a slot's stage above the middle stage into a rate bonus. ShowTeXiao
 * plays the success effect and clears the slot one second later through a vp_Timer handle.
 */
using System.Linq;
using UnityEngine;

public class HKRongLuPosItem : MonoBehaviour
{
    public UISprite spriteIcon;
    public UISprite m_leftQuality;
    public UILabel labelNum;
    public UILabel labelName;
    public GameObject selectedGo;

    public bool isMidPos;

    public ParticleSystem successPar;

    string initIconName = "DC_UI_Icon_jiahao";
    string initQualityName = "DC_UI_Com_IconFrame_White";

    public table_ronglu_model hasSetData;
    public bool isSetData;

    /// <summary>
    /// Kept so a pending reset can be cancelled before another is scheduled.
    /// </summary>
    vp_Timer.Handle DoorHandle = new vp_Timer.Handle();

    public void InitIcon()
    {
        HKIconManager.SetImage(spriteIcon, HKAtlasDefine.COMMON_ICON_N, initIconName);
        m_leftQuality.gameObject.SetActive(false);
        labelName.gameObject.SetActive(false);
        labelNum.gameObject.SetActive(false);
        selectedGo.SetActive(false);
        hasSetData = null;
        isSetData = false;
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().PlayUIEffect(successPar);

    }

    public void SetSelected(bool isSelected)
    {
        if (isSelected)
        {
            selectedGo.SetActive(true);
            if(HKSingletonInst<HKRongLuManager>.GetInstance().SelectedLeftItem != null)
            {
                // The entry is fetched from allLeftData by id so UseNum changes land on the shared
                // object, not on the selected reference.
                var newone = HKSingletonInst<HKRongLuManager>.GetInstance().allLeftData[HKSingletonInst<HKRongLuManager>.GetInstance().SelectedLeftItem.id];

                // Example: with HasNum 2 and UseNum 2, nothing is placed, but the slot still shows
                // as selected.
                if(newone.UseNum < newone.HasNum)
                {
                    isSetData = true;
                    // An empty slot takes one use of the entry. A different entry gives one use
                    // back to the old entry and takes one from the new. Reselecting the same entry
                    // changes no counts.
                    if(hasSetData == null)
                    {
                        hasSetData = newone;

                        HKSingletonInst<HKRongLuManager>.GetInstance().allLeftData[hasSetData.id].UseNum += 1;

                        SetPosInfo(hasSetData.item_model_id);
                    }
                    else if(newone.id != hasSetData.id)
                    {
                        HKSingletonInst<HKRongLuManager>.GetInstance().allLeftData[hasSetData.id].UseNum -= 1;

                        hasSetData = newone;

                        HKSingletonInst<HKRongLuManager>.GetInstance().allLeftData[hasSetData.id].UseNum += 1;

                        SetPosInfo(hasSetData.item_model_id);
                    }

                    // MidPosInfo is updated even when the same entry is reselected.
                    if(isMidPos)
                    {
                        HKSingletonInst<HKRongLuManager>.GetInstance().MidPosInfo = newone;
                    }
                }
            }
        }
        else
        {
            selectedGo.SetActive(false);
        }
    }

    void SetPosInfo(int id)
    {
        var one = DataBaseManager<HKItemDataManager, table_item_model>.GetInstance().GetItemDataById(id);
        HKIconManager.SetImage(spriteIcon, HKAtlasDefine.ITEM_ICON_N, one.icon);

        m_leftQuality.gameObject.SetActive(true);
        HKIconManager.SetImage(m_leftQuality, HKAtlasDefine.COMMON_ICON_N, HKItemDefine.GetQualityImage(one.grade));

        labelName.gameObject.SetActive(true);
        labelName.text = one.icon_name_i18n;
    }

    public int GetThisPosAddRate(int MidStage)
    {
        int add = 0;
        // An empty slot, or one whose stage is below the middle stage, adds nothing.
        if (hasSetData == null|| hasSetData.item_model_stage < MidStage)
        {
            return add;
        }
        else
        {
            var onestage = hasSetData.item_model_stage - MidStage;

            // Keys are scanned in the dictionary's enumeration order. The bucket chosen is the key
            // k[i] with k[i-1] < stage gap <= k[i], or the first key on an exact match. Example:
            // keys 1,3,5 with gap 2 pick 3, and gap 1 picks 1. A gap above the last key, or below
            // the first without matching it, leaves hasLight at 0, which yields 0 unless 0 is
            // itself a key.
            var hasKeys = hasSetData.ChengGongLv.Keys.ToList();
            var hasLight = 0;
            for (int i =0;i<hasKeys.Count;i++)
            {
                if(onestage == hasKeys[0])
                {
                    hasLight = hasKeys[0];
                }
                else if(i > 0 && onestage <= hasKeys[i] && onestage > hasKeys[i-1])
                {
                    hasLight = hasKeys[i];
                }
            }
            if (hasSetData.ChengGongLv.ContainsKey(hasLight))
            {
                add = hasSetData.ChengGongLv[hasLight];
            }
        }
        return add;
    }

    public void ShowTeXiao()
    {
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().PlayUIEffect(successPar ,true);
        // Cancelling first ensures an earlier pending reset cannot fire after this one is
        // scheduled.
        CloseDoorimer();
        DoorHandle = new vp_Timer.Handle();
        vp_Timer.In(1f, () => {
            InitIcon();
        }, DoorHandle);
    }

    public void CloseDoorimer()
    {
        // The handle is nulled after cancelling, and ShowTeXiao creates a fresh one.
        if (DoorHandle != null)
        {
            DoorHandle.Cancel();
            DoorHandle = null;
        }
    }
}
