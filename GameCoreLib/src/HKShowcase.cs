/*
 * Reveals a batch of item widgets in a clipped, spring-scrolled grid, one page of viewCount items
 * at a time. AddItem registers each widget hidden, with its effect and collider off. Begin locks
 * clicks and asks the grid to reposition, and the grid's callback onReposition starts the cycle.
 * ShowEffect scrolls the spring one page left, onSpringFinished takes that page off
 * effectItemList, and ShowItemEffect fades its items in one after another, then calls ShowEffect
 * again. When no items are left, colliders come back, the lock lifts and onComplete runs once;
 * ClearData resets the lists and spring for reuse.
 */
using System.Collections.Generic;
using UnityEngine;
public class HKShowcase : MonoBehaviour {
    [UnityEngine.SerializeField]
    private float duration = 0.2f;
    public int viewCount = 10;
    public UIPanel softClipPanel;
    public UIGrid itemGrid;
    public List<UIWidget> dataList = new List<UIWidget>();
    public List<UIWidget> effectItemList = new List<UIWidget>();
    public SpringPanel spring;

    public System.Action onComplete;

    public bool ClickLock;

    private float delayTime = 0;

    private bool beginPos;

    void Awake()
    {
        // Shifts the grid half a cell to the right.
        itemGrid.transform.localPosition = new Vector3(itemGrid.cellWidth * 0.5f, 0f, 0f);
        itemGrid.onReposition = onReposition;
    }

    public void ClearData()
    {
        dataList.Clear();
        spring.onFinished = null;
        spring.enabled = false;
        effectItemList.Clear();
    }

    public void AddItem(UIWidget _wid)
    {
        if (_wid == null)
        {
            return;
        }
        if (!_wid.gameObject.activeSelf)
        {
            _wid.gameObject.SetActive(true);
        }
        _wid.alpha = 0.01f;// 初始状态为不可见状态
        _wid.GetComponent<HKItemFace>().SetEffectVisible(false);
        dataList.Add(_wid);
        effectItemList.Add(_wid);
		if (_wid.GetComponent<Collider2D>() != null)
		{
			_wid.GetComponent<Collider2D>().enabled = false;
		}
    }

    /// <summary>
    /// 开始方法 完成时的回调
    /// </summary>
    /// <param name="_oncomplete"></param>
    public void Begin(System.Action _oncomplete)
    {
        ClickLock = true;
        itemGrid.repositionNow = true;
        onComplete = _oncomplete;
    }

    /// <summary>
    /// 位置确定之后
    /// </summary>
    void onReposition()
    {
        if (dataList.Count == 0)
        {
            ClickLock = false;
            if (onComplete != null)
            {
                // Cleared before the call, so a callback that starts a new run keeps its own
                // onComplete.
                System.Action callback = onComplete;
                onComplete = null;
                callback();
            }
            return;
        }
        // The starting target is half a page to the right: cellWidth 100 and viewCount 10 give
        // 500.
        spring.target = new Vector3(itemGrid.cellWidth * viewCount * 0.5f, spring.target.y, 0);
        beginPos = true;
        ShowEffect();
    }

    void ShowEffect()
    {
        // 判断设置点击判定以及是否完成全部动画
        if (effectItemList.Count > 0)
        {
            spring.onFinished = onSpringFinished;
            if (dataList.Count > viewCount)
            {
                //动画移动格子数计算
                int colltonum = Mathf.Min(effectItemList.Count, viewCount);
                float x = spring.target.x + colltonum * itemGrid.cellWidth * -1;
                spring.target = new Vector3(x, spring.target.y, 0);
            }
            else
            {
                // Everything fits on one page, so the row is also centred: with cellWidth 100,
                // viewCount 10 and 4 items, 500 - 400 - 300 gives -200.
                float x = spring.target.x + effectItemList.Count * itemGrid.cellWidth * -1 + (viewCount - effectItemList.Count) * 0.5f * itemGrid.cellWidth * -1;
                spring.target = new Vector3(x, spring.target.y, 0);
            }
            if (beginPos)
            {
                // On the first page the panel and its clip offset jump straight to the target, so
                // the spring has nothing to scroll.
                softClipPanel.transform.localPosition = new Vector3(spring.target.x, spring.target.y, softClipPanel.transform.localPosition.z);
                softClipPanel.clipOffset = new Vector2(spring.target.x * -1, spring.target.y * -1);
            }
            beginPos = false;
            spring.enabled = true;
        }
        else
        {
            ClickLock = false;
            for (int i = 0; i < dataList.Count; i++)
            {
                // Items become clickable only after every page has played.
                if (dataList[i].GetComponent<Collider2D>() != null)
                {
                    dataList[i].GetComponent<Collider2D>().enabled = true;
                }
            }
            if (onComplete != null)
            {
                onComplete();
                onComplete = null;
            }
        }
    }

    void onSpringFinished()
    {
        List<UIWidget> list = new List<UIWidget>();
        if (effectItemList.Count > viewCount)
        {
            // Pages are taken from the front, so items are revealed in the order they were added.
            list = effectItemList.GetRange(0, viewCount);
            effectItemList.RemoveRange(0, viewCount);
        }
        else
        {
            list = effectItemList.GetRange(0, effectItemList.Count);
            effectItemList.Clear();
        }
        ShowItemEffect(list);
    }

    public void ShowItemEffect(List<UIWidget> _itemList)
    {
        delayTime = 0.3f;// 初始为延迟状态
        for (int i = 0; i < _itemList.Count; i++)
        {
            UIWidget _wid = _itemList[i];
            if (_wid == null)
            {
                // Null entries are skipped without adding to the delay.
                continue;
            }
            TweenAlpha ta = TweenAlpha.Begin(_wid.gameObject, 0.01f, 1);
            // Delays step up by duration from 0.3 seconds: with a duration of 0.2, three items
            // start at 0.3, 0.5 and 0.7, and the next page waits until 0.9.
            ta.delay = delayTime;
            HKItemFace material = _wid.gameObject.GetComponent<HKItemFace>();
            ta.onFinished.Clear();
            ta.AddOnFinished(() =>
            {
                if (material != null)
                {
                    material.SetEffectVisible(true);
                    HKAudio.Play("Sound_UI_Pick_Up_item", 1f);
                }
            }
            );
            delayTime += duration;
        }

        HKSingletonMonoBehaviour<HKToolsUtil>.GetInstance().DelayExecute(delayTime, delegate { ShowEffect(); });

    }
}
