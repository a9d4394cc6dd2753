/*
 * Drives the boss damage panel in a team scene, which has three states: a placeholder with no
 * data, a ranked damage list, and a boss-dead view. Init and the countdown's end both call
 * ResetData to return to the placeholder. SetHurtData fills the ranking slots, padding missing
 * ranks with blank models. SetBossDead shows the top damage dealer and either a once-per-second
 * revive countdown or, in the infernal rift, an activity's refresh text. The countdown runs
 * through Unity's InvokeRepeating and is cancelled on Close and on reset.
 */
using System.Collections.Generic;
using UnityEngine;

public class HKUITeamSceneHurt : MonoBehaviour
{
    public GameObject hurtObj;
    public GameObject hurtListObj;
    public UIScrollBar scrollBar;
    public HKUITeamSceneHurtItem[] hurtRankItems;
    public HKUITeamSceneHurtItem myHurtItem;
    public UILabel labelNoMess;
    public GameObject bossDeadObj;
    public UILabel labelBossDeadCDTitle;
    public UILabel labelBossDeadCD;
    public HKUITeamSceneTeamItem bossDeadMaxHurt;

    /// <summary>
    /// Seconds left until the boss revives, decremented once per countdown tick.
    /// </summary>
    private int bossReviveCD;
    private HKUITeamSceneHurtItemModel model;

    public void Init()
    {
        ResetData();
    }

    /// <summary>
    /// Fills every ranking slot with an empty model numbered 1 to n; scrolling back to the top is
    /// delayed 0.3 seconds.
    /// </summary>
    public void Open()
    {
        this.gameObject.SetActive(true);
        for (int i = 0; i < hurtRankItems.Length; i++)
        {
            model = new HKUITeamSceneHurtItemModel();
            model.rankingNum = i + 1;
            hurtRankItems[i].SetData(model);
        }
        HKSingletonMonoBehaviour<HKToolsUtil>.GetInstance().DelayExecute(0.3f, () =>
        {
            scrollBar.value = 0;
        });
    }

    public void Close()
    {
        TimeClose();
        this.gameObject.SetActive(false);
    }

    private void ResetData()
    {
        bossReviveCD = 0;
        TimeClose();
        hurtObj.gameObject.SetActive(true);
        hurtListObj.gameObject.SetActive(false);
        labelNoMess.gameObject.SetActive(true);
        bossDeadObj.gameObject.SetActive(false);
    }

    public void SetHurtData(List<HKUITeamSceneHurtItemModel> _list, HKUITeamSceneHurtItemModel _myHurtModel)
    {
        hurtObj.gameObject.SetActive(true);
        hurtListObj.gameObject.SetActive(true);
        labelNoMess.gameObject.SetActive(false);
        bossDeadObj.gameObject.SetActive(false);
        myHurtItem.SetData(_myHurtModel);
        // Slots beyond the list's length get a blank model that keeps only its rank number.
        for (int i = 0; i < hurtRankItems.Length; i++)
        {
            if (_list.Count > i)
            {
                hurtRankItems[i].SetData(_list[i]);
            }
            else
            {
                model = new HKUITeamSceneHurtItemModel();
                model.rankingNum = i + 1;
                hurtRankItems[i].SetData(model);
            }
        }
    }

    public void SetBossDead(HKUITeamSceneMaxHurtPlayer _maxHurtPlayer)
    {
        hurtObj.gameObject.SetActive(false);
        bossDeadObj.gameObject.SetActive(true);
        bossDeadMaxHurt.SetData(_maxHurtPlayer);
        bossReviveCD = _maxHurtPlayer.bossReviveCD;
        // The infernal rift shows fixed refresh text from activity 2002 instead of a countdown, so
        // any running timer is stopped.
        if (CommonTools.IsInRiftInfernal())
        {
            TimeClose();
            labelBossDeadCDTitle.text = "Refresh time:";
            labelBossDeadCD.text = DataBaseManager<HKTableActivityDataManager, table_activity>.GetInstance().GetActivityById(2002).time_des;
        }
        else
        {
            labelBossDeadCDTitle.text = "Refresh in:";
            TimeStart();
        }
    }

    /// <summary>
    /// Cancelling first keeps repeated calls from stacking timers. The method is invoked by name,
    /// so renaming TimeUpdate breaks it.
    /// </summary>
    private void TimeStart()
    {
        TimeClose();
        InvokeRepeating("TimeUpdate", 0f, 1f);
    }

    private void TimeClose()
    {
        CancelInvoke("TimeUpdate");
    }

    /// <summary>
    /// Shows the value before decrementing: starting at 2, ticks show 2, 1, then 0, and the tick
    /// that shows 0 stops the timer and resets to the placeholder.
    /// </summary>
    private void TimeUpdate()
    {
        labelBossDeadCD.text = CommonTools.GetMinHoursBySecond(bossReviveCD);
        if (bossReviveCD <= 0)
        {
            TimeClose();
            ResetData();
            return;
        }
        bossReviveCD--;
    }
}
