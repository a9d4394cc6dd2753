/*
 * Mail tab that lists mails from HKChatDataManager using a pool of item rows in a UITable, with
 * delete-all and read-all buttons that send server requests. Refresh reuses or instantiates one
 * row per mail, hides surplus rows, adds up row heights plus table padding, repositions the table
 * and scrolls back to the top. That summed height controls the arrow particle hint, which shows
 * only while the content is taller than the panel's clip region and the progress bar is not at 1.
 */
using System.Collections.Generic;
using UnityEngine;
using XLua;

[Hotfix]
public class HKMailAreaUI : MonoBehaviour
{
    /// <summary>
    /// The pool only grows: surplus rows are deactivated, not destroyed.
    /// </summary>
    public List<HKSingleEmailItem> cacheItemList = new List<HKSingleEmailItem>();
    public GameObject itemPrefab;

    public UIPanel m_panel;

    public UITable item_table;

    public UIProgressBar progressBar;
    //删除全部按钮
    public UIButton deleteBtn;
    //领取全部按钮
    public UIButton getAllBtn;

    //指示墙
    public ParticleSystem arrowTipPar;

    private HKContactsData voData;

    private float itemTotalHeight;

    private void Awake()
    {
        EventDelegate.Add(deleteBtn.onClick, OnBtnClick);
        EventDelegate.Add(getAllBtn.onClick, OnBtnClick);

        EventDelegate.Add(progressBar.onChange, OnSliderChange);
    }

    private void OnSliderChange()
    {
        //计算Refresh时记录的Item高度
        if (itemTotalHeight < m_panel.finalClipRegion.w)
        {
            arrowTipPar.gameObject.SetActive(false);
        }
        else
        {
            arrowTipPar.gameObject.SetActive(progressBar.value != 1);
        }
    }

    private void OnBtnClick()
    {
        // Both buttons share this handler, and UIButton.current tells which one fired; a request
        // is sent only when there is mail, or unread mail, respectively.
        UIButton btn = UIButton.current;

        HKAudioCommon.playOk();
        if (btn == deleteBtn)
        {
            if (voData.MailList.Count > 0)
            {
                HKRequestManager.getInstance().ClearAllEmail();
            }
        }
        else if (btn == getAllBtn)
        {
            if (voData.HasUnRead())
            {
                HKRequestManager.getInstance().ReadAllEmail();
            }
        }
    }


    public void Refresh()
    {
        voData = HKSingletonMonoBehaviour<HKChatDataManager>.GetInstance().mailData;

        itemTotalHeight = 0;


        GameObject subMailGo;
        HKSingleEmailItem temp;
        List<HKMailVo> mailList = voData.MailList;

        for (int i = 0, _l = mailList.Count; i < _l; i++)
        {
            if (i < cacheItemList.Count)
            {
                temp = cacheItemList[i];
            }
            else
            {
                subMailGo = GameObject.Instantiate(itemPrefab);
                subMailGo.transform.parent = item_table.transform;
                subMailGo.transform.localPosition = Vector3.zero;
                subMailGo.transform.localScale = Vector3.one;
                temp = subMailGo.GetComponent<HKSingleEmailItem>();

                cacheItemList.Add(temp);
            }
            // Each row is renamed to its list index.
            temp.name = i + "";
            if (!temp.gameObject.activeSelf)
                temp.gameObject.SetActive(true);

            temp.SetData(mailList[i]);
            //计算item总高度
            itemTotalHeight += temp.totalHight;
        }

        //隐藏多余item
        for (int i = mailList.Count; i < cacheItemList.Count; i++)
        {
            if (cacheItemList[i].gameObject.activeSelf)
            {
                cacheItemList[i].gameObject.SetActive(false);
            }
        }

        //由于Item总高度计算从0开始，但是下面的额外增加的高度都需在最终结果才能知道，所以Reposition（）必须置于下方
        if (mailList.Count > 0)
            itemTotalHeight += (mailList.Count - 1) * item_table.padding.y;//加上Table补丁值

        item_table.Reposition();

        //回到最前
        progressBar.value = 0;

        //更新指引
        OnSliderChange();
    }
}
