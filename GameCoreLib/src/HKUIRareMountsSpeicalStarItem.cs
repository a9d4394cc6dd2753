/*
 * Shows one selectable star form in the mount's top row and works out whether that form is
 * unlocked. SetData must run before GetCurrModel or IsActivate, since both read the model it
 * builds.
 */
using UnityEngine;

public class HKUIRareMountsSpeicalStarItem : MonoBehaviour
{
    public UILabel labelStar;
    public UILabel labelAvatarNum;
    public GameObject activateObj;
    public UISprite spriteSelected;

    HKUIRareMountsSpeicalItemModel currSpeicalModel;
    public void SetData(table_zuoqi_skin _skinData)
    {
        currSpeicalModel = new HKUIRareMountsSpeicalItemModel(_skinData.avatar_id, _skinData.id);
        labelStar.text = _skinData.star.ToString();
        activateObj.SetActive(IsActivate());
        labelAvatarNum.text = currSpeicalModel.TableZuoqiAvatar.name_i18n;

        ChangeSelected(false);
    }

    public HKUIRareMountsSpeicalItemModel GetCurrModel()
    {
        return currSpeicalModel;
    }

    /// <summary>
    /// 是否解锁
    /// </summary>
    public bool IsActivate()
    {
        int type = currSpeicalModel.TableZuoqiSKin.type;
        if (!HKSingletonMonoBehaviour<HKRareMountsDataManager>.GetInstance().speicalStarDic.ContainsKey(type))
        {
            return false;
        }
        table_zuoqi_skin tableCfg = HKSingletonMonoBehaviour<HKRareMountsDataManager>.GetInstance().speicalStarDic[type].Data;
        // Unlocked when the reached star is at least this form's star: reached 3 unlocks forms 1
        // to 3 but not 4, and a type absent from speicalStarDic unlocks nothing.
        return tableCfg.star >= currSpeicalModel.TableZuoqiSKin.star;//当前已经是点击的坐骑星级
    }

    public void ChangeSelected(bool b)
    {
        CommonTools.SetActive(spriteSelected, b);
    }
}
