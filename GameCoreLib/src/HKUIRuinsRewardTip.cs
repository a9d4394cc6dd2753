/*
 * Shows the reward log inside the scene tip window. OnOpen shows the panel and requests the log,
 * and SetData fills the list newest id first. It shows an empty-state label when there are no
 * entries. Both close controls close the whole RuinsSceneTip window.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class HKUIRuinsRewardTip : MonoBehaviour
{
    public GameObject closeObj;
    public UIButton btnClose;
    public AdvenceListContent m_wrap;
    public UILabel labelNoMess;

    private void Awake()
    {
        UIEventListener.Get(closeObj).onClick += OnCloseTip;
        UIEventListener.Get(btnClose.gameObject).onClick += OnCloseTip;
    }

    public void OnCloseTip(GameObject _go)
    {
        HKUIManager.GetInstance().CloseWindow(HKUIDefine.WindowType.RuinsSceneTip);
    }

    public void OnOpen()
    {
        gameObject.SetActive(true);
        HKRequestRuinsManager.RequestRewardLog();
    }

    public void OnClose()
    {
        gameObject.SetActive(false);
    }

    public void SetData(List<HKUIRuinsRewardModel> _list)
    {
        // Sorts by id descending, e.g. ids 1, 3, 2 become 3, 2, 1; a single entry needs no sort.
        if (_list.Count > 1) //倒序排序
            _list = _list.OrderByDescending(l => l.id).ToList();
        labelNoMess.gameObject.SetActive(_list.Count == 0);
        // The list takes plain objects, so each model is converted to object.
        m_wrap.setData(_list.ConvertAll(l => (object)l));
    }
}
