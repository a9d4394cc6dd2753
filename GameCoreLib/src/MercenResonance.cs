/*
 * Resonance panel for one mercenary. SetData shows the mercenary, its exp progress and the current
 * and next effect, then binds three fixed cost items and hooks their click event. A click sends a
 * level-up request that uses one of the clicked item. SetLevel computes isMaxLevel, which the
 * items' setup and the click handler both read, so SetLevel must run before the items' SetData.
 * UpdateNum refreshes the level and the item handlers after a change, while SetExpendNum only
 * refreshes the counts.
 */
using UnityEngine;

/// <summary> 雇佣兵共鸣界面 </summary>
public class MercenResonance : MonoBehaviour
{
    public MercenSimpleItem mainMercen;

    public UIProgressBar progress;

    public UILabel labelProgress;

    public UILabel labelCurrLevel;

    public UILabel labelCurrEffect;

    public UILabel labelNextLevel;

    public UILabel labelNextEffect;

    public MercenResonanceItem[] items;

    public HKMercenBaseData data;

    public bool isMaxLevel = false;

    private void Start()
    {
    }

    public void SetData(HKMercenBaseData _data)
    {
        if (_data == null)
        {
            ClearData();
            return;
        }
        data = _data;
        mainMercen.SetData(data);
        SetLevel();
        items[0].SetData(3201, isMaxLevel);
        items[1].SetData(3202, isMaxLevel);
        items[2].SetData(3203, isMaxLevel);
        for (int i = 0; i < items.Length; i++)
        {
            // Removing before adding keeps exactly one subscription per item when SetData is
            // called repeatedly.
            items[i].OnItemClick -= OnItemClick;
            items[i].OnItemClick += OnItemClick;
        }
    }

    public void SetLevel()
    {
        table_mercen_resonance modelDescTableById = DataBaseManager<HKMercenResonanceManager, table_mercen_resonance>.GetInstance().GetModelDescTableById(data.resonanceServer);
        // The cap comes from mercenResonanceMaxLevel indexed by the mercenary's grade. At or above
        // it, the bar is full, the label is empty and the next level is never looked up.
        isMaxLevel = data.resonanceServer >= HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().mercenResonanceMaxLevel[data.model.grade];
        labelProgress.text = ((!isMaxLevel) ? string.Format("{0}/{1}", data.resonanceExpServer, modelDescTableById.next_level_exp) : string.Empty);
        // For example, 30 exp toward a next_level_exp of 120 gives 0.25.
        progress.value = ((!isMaxLevel) ? ((float)data.resonanceExpServer / (float)modelDescTableById.next_level_exp) : 1f);
        labelCurrLevel.text = string.Format("[7eabd8]Lv.[c7e8ef]{0}", data.resonanceServer);
        labelCurrEffect.text = string.Format("{0}{1}%  [7eadb8] stats added to character[-]", "[7eadb8]", modelDescTableById.resonance_percent);
        if (isMaxLevel)
        {
            labelNextLevel.text = "[ff0000]Max level reached[-]";
            labelNextEffect.text = "[ff0000]Max level reached[-]";
        }
        else
        {
            table_mercen_resonance modelDescTableById2 = DataBaseManager<HKMercenResonanceManager, table_mercen_resonance>.GetInstance().GetModelDescTableById(data.resonanceServer + 1);
            labelNextLevel.text = string.Format("[7eabd8]Lv.[c7e8ef]{0}", data.resonanceServer + 1);
            labelNextEffect.text = string.Format("{0}{1}%  [7eadb8] stats added to character[-]", "[2fdcd6]", modelDescTableById2.resonance_percent);
        }
    }

    public void UpdateNum()
    {
        SetLevel();
        for (int i = 0; i < items.Length; i++)
        {
            items[i].SetNum();
        }
    }

    public void SetExpendNum()
    {
        for (int i = 0; i < items.Length; i++)
        {
            items[i].SetExpendNum();
        }
    }

    public void OnItemClick(int _itemId, MercenResonanceItem _item)
    {
        if (isMaxLevel)
        {
            // At max level the click clears the button's handler and shows a tip instead of
            // sending a request.
            _item.btnCulture.GetComponent<HKUIButton>().HKClickEvent = null;
            HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg("Max level reached", 0);
        }
        else
        {
            HKRequestManager.getInstance().MercenResonanceUpLevel(data.id, _itemId, 1);
        }
    }

    /// <summary>
    /// Resets only the labels and the bar; data and items are left as they were.
    /// </summary>
    public void ClearData()
    {
        progress.value = 0f;
        labelProgress.text = "0/0";
        labelCurrLevel.text = "[7eabd8]Lv.[c7e8ef]0";
        labelNextLevel.text = "[7eabd8]Lv.[c7e8ef]1";
        labelCurrEffect.text = string.Empty;
        labelNextEffect.text = string.Empty;
    }
}
