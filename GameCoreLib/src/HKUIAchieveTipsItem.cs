/*
 * One popup slot that shows an achievement's icon, name and reward_achieve_value, fades through
 * its TweenAlpha, and reports when the fade ends. SetData marks the slot in use and restarts the
 * tween. The tween's finish handler clears isUse and passes the slot to the callback given to
 * SetData.
 */
using UnityEngine;
using XLua;
using System;

[Hotfix]
public class HKUIAchieveTipsItem : MonoBehaviour
{

  public int index;

  public UISprite AchieveIcon;
  public UILabel AchieveName;
  public UILabel AchievePoint;
  public bool isUse;
  private Action<HKUIAchieveTipsItem> completeAcion;
   
    public void SetData(HKAchieveDataItem _item,Action<HKUIAchieveTipsItem> _completeAction)
    {
        completeAcion = _completeAction;
        if (!string.IsNullOrEmpty(_item.Data.icon))
        {
            HKIconManager.SetImage(AchieveIcon,HKAtlasDefine.Achieve_ICON_ARR, _item.Data.icon);
        }
        AchieveName.text = _item.Data.name_i18n;
        AchievePoint.text = _item.Data.reward_achieve_value.ToString();
        isUse = true;
        PlayAlphaTween();
    }

  private void PlayAlphaTween()
  {
        TweenAlpha tweenAlpha = this.gameObject.GetComponent<TweenAlpha>();
        tweenAlpha.ResetToBeginning();
        tweenAlpha.PlayForward();
        // Clearing first stops handlers from earlier plays from firing again. The true argument
        // registers the new handler to run once.
        tweenAlpha.onFinished.Clear();
        EventDelegate.Add(tweenAlpha.onFinished, () =>
        {
            isUse = false;
            completeAcion.Invoke(this);
        },true);
  }

  public void SetShowTips(bool _isShow)
  {
    this.gameObject.GetComponent<UIWidget>().alpha = _isShow ? 1 : 0;
  }

}
