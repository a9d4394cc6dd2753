using UnityEngine;

/// <summary>
/// 技能界面里某个技能的属性列表层：显示选中的技能。
/// </summary>
public class HKSpellPropertyLayer : MonoBehaviour
{
    /// <summary>
    /// 当前显示的技能id（-1 为没有）
    /// </summary>
    public int spellId = -1;

    public void ShowLayer(int _spellId)
    {
        spellId = _spellId;
        gameObject.SetActive(true);
    }
}
