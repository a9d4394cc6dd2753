/*
 * Singleton component holding the current quality level and switching scene content to match it.
 * SetHKSceneFX hides the children of the HKSceneFX-tagged object and every active youhua-tagged
 * object at Low and shows them at other levels, keeping the hidden youhua objects in a list
 * because a tag search no longer finds them. SetSpriteShadow broadcasts a ProjectorShow event that
 * is true only for Low or Medium, and SetAdvancedSetting forces HKCommondSetting.SettingType to 2.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 游戏画质控制（主要是和场景挂钩）
/// </summary>
public class HKGameQualitySetting : HKSingletonMonoBehaviour<HKGameQualitySetting>
{
    //当前游戏的画质设置
    public GameQualityLevel _currentQualityLevel = GameQualityLevel.None;

    //在低画质下隐藏的 youhua 物体，用于之后重新显示
    private List<GameObject> _hiddenYouhuaList = new List<GameObject>();

    /// <summary>
    /// 设置游戏画质等级
    /// </summary>
    /// <param name="_level"></param>
    public void SetGameQualityLevel(GameQualityLevel _level)
    {
        // Repeating the current level or passing None returns at once.
        if (_currentQualityLevel == _level)
        {
            return;
        }

        if (_level == GameQualityLevel.None)
        {
            return;
        }
    }

    /// <summary>
    /// 主角的阴影效果只有在中低端的时候才有
    /// </summary>
    /// <param name="_level"></param>
    private void SetSpriteShadow(GameQualityLevel _level)
    {
        //只有在中和低端下才可以显示
        HKSingletonMonoBehaviour<HKEventController>.GetInstance().SendGlobleEvent("ProjectorShow", _level == GameQualityLevel.Low || _level == GameQualityLevel.Medium);        
    }

    //需要场景美工配合 对所有可切分的模型进行切分。
    private void DynamicSubMeshTirs(GameQualityLevel _level)
    {
        
    }

    /// <summary>
    /// 场景中可破坏物体的处理
    /// </summary>
    /// <param name="_level"></param>
    private void SetDestructableGameObjects(GameQualityLevel _level)
    {

    }


    /// <summary>
    /// 设置高级设置
    /// </summary>
    public void SetAdvancedSetting()
    {
        if (HKCommondSetting.SettingType != 2)
        {
            HKCommondSetting.SettingType = 2;
        }
    }

    /// <summary>
    /// 设置特效的显示模式
    /// </summary>
    public void SetHKSceneFX(GameQualityLevel _level)
    {
        // Only the first active object with this tag is used, and only its direct children are
        // switched, not the object itself or deeper levels.
        GameObject _hkSceneFX = GameObject.FindGameObjectWithTag("HKSceneFX");
        if (null != _hkSceneFX)
        {
            for (int i = 0; i < _hkSceneFX.transform.childCount; i++)
            {
                Transform _child = _hkSceneFX.transform.GetChild(i);
                if (null != _child)
                {
                    _child.gameObject.SetActive(_level != GameQualityLevel.Low);
                }
            }
        }

        // FindGameObjectsWithTag returns only active objects, so objects hidden here are kept in
        // a list and shown again from it at a later level above Low.
        GameObject[] _youhuaArr = GameObject.FindGameObjectsWithTag("youhua");
        // Objects hidden by an earlier Low call are shown again and forgotten before the scan
        // below, so leaving Low restores them.
        if (_level != GameQualityLevel.Low)
        {
            for (int i = 0; i < _hiddenYouhuaList.Count; i++)
            {
                if (null != _hiddenYouhuaList[i])
                {
                    _hiddenYouhuaList[i].SetActive(true);
                }
            }
            _hiddenYouhuaList.Clear();
        }
        if (_youhuaArr != null)
        {
            for (int i = 0; i < _youhuaArr.Length; i++)
            {
                GameObject _child = _youhuaArr[i];
                if (null != _child)
                {
                    _child.SetActive(_level != GameQualityLevel.Low);
                    // At Low each found object is recorded; a second Low call finds none of them
                    // still active, so the list keeps the first set without duplicates.
                    if (_level == GameQualityLevel.Low)
                    {
                        _hiddenYouhuaList.Add(_child);
                    }
                }
            }
        }
    }
}
