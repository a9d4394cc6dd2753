/*
 * One achievement-category menu entry. SetData shows the category icon, name and earned points,
 * sets the progress bar to earned over total points, and shows a red dot when HKAchieveDataManager
 * reports one for the category. OnClick passes the entry to mClick, and ChangeSelectedState swaps
 * the normal and selected backgrounds.
 */
using UnityEngine;
using XLua;

[Hotfix]
public class HKUIAchieveTypeItem : MonoBehaviour
{
  public UISprite TypeIcon;
  public UILabel TypeName;
  public UILabel AchieveCurrAllPoint;
  public UIProgressBar AchieveProgress;
  public UISprite NormalBgSprite;
  public UISprite SelectedBgSprite;
  public UISprite redDot;
  public bool IsShowRedDot;

  public delegate void MenuClick(HKUIAchieveTypeItem _achieveTypeData);
  [HideInInspector]
  public MenuClick mClick;

  private HKAchieveTypeDataItem data;
  public HKAchieveTypeDataItem Data
  {
    get{return data;}
    set{data = value;}
  }

  public void SetData(HKAchieveTypeDataItem _data)
  {
    HKIconManager.SetImage(TypeIcon, HKAtlasDefine.Achieve_ICON_ARR, _data.TypeIcon);
    TypeName.text = _data.TypeName;
    AchieveCurrAllPoint.text = _data.GotAchievePoint.ToString();
    // Float division turns the points into a fraction, so 30 of 120 points gives 0.25.
    AchieveProgress.value = (float)_data.GotAchievePoint / (float)_data.AllAchievePoint;
    // data must be stored before SetRedDotShow runs, because that method reads its TypeId.
    data = _data;
    SetRedDotShow();
  }

  private void SetRedDotShow()
  {
        bool isShow = HKSingletonMonoBehaviour<HKAchieveDataManager>.GetInstance().isShowRedDotByOneType(data.TypeId);
        IsShowRedDot = isShow;
        redDot.gameObject.SetActive(IsShowRedDot);
  }

  public void ChangeSelectedState(bool _isSelect)
  {
    NormalBgSprite.gameObject.SetActive(!_isSelect);
    SelectedBgSprite.gameObject.SetActive(_isSelect);
  }

  public void OnClick()
  {
    if (mClick != null) {
      mClick (this);
    }
  }
}
