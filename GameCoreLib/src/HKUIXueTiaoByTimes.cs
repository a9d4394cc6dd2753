/*
 * Shows health as a row of separate blocks for targets whose damage_type is 1 and whose hp_max is
 * at most 20. Init sizes each block to the background width divided by hp_max, pools any existing
 * children and adds hp_max blocks. Update then runs twice a second and adds or removes blocks
 * until their count equals HP. A removed block is deactivated, moved under PoolRoot and listed in
 * PoolList, and AddHp takes blocks from that pool before it instantiates new ones from XuePre.
 */
using System.Collections.Generic;

public class HKUIXueTiaoByTimes : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// 用于临时储存所有的血格
    /// </summary>
    List<UISprite> PoolList=new List<UISprite>();

    /// <summary>
    /// 当前拥有血格
    /// </summary>
    List<UISprite> XueKuai = new List<UISprite>();

    /// <summary>
    /// 每一个血格的长度
    /// </summary>
    private float length;

    public UnityEngine.Transform PoolRoot;
    /// <summary>
    /// 预制血格
    /// </summary>
    public UISprite XuePre;
    /// <summary>
    /// 背景
    /// </summary>
    public UISprite Background;
    /// <summary>
    /// 血格的父物
    /// </summary>
    public UIGrid XueRoot;

    /// <summary>
    /// Null until Init accepts a sprite; RefreshXuetiao does nothing before that.
    /// </summary>
    HKSpriteL Target;

	/// <summary>
	/// 通知主线程初始化血条对象
	/// </summary>
	/// <param name="_spriteL">血条精灵</param>
	public void Init(HKSpriteL _spriteL)
    {
        // Other damage types return without binding, so the row stays empty.
        if (_spriteL.Data.damage_type!=1)
        {
            return;
        }
        // More than 20 blocks is refused with an error log, and no target is bound.
        if (_spriteL.Data.hp_max>20)
        {
            HKDebug.Error("怪物" + _spriteL.Data.modelId+"的血条类型按次数计算，但血值却填写了:"+_spriteL.Data.hp_max);
          return;
        }
        Target = _spriteL;

        // E.g. a background 200 wide with hp_max 8 gives blocks 25 wide; the grid's cellWidth
        // matches, so the blocks sit edge to edge.
        length = Background.localSize.x / _spriteL.Data.hp_max;
        XueRoot.cellWidth = length;
        //首先GC所有的血格
        GC();
        // Blocks pooled just above are reused here first.
        AddHp(_spriteL.Data.hp_max);
        XueRoot.repositionNow = true;
    }

    /// <summary>
    /// 减少血格
    /// </summary>
    /// <param name="_times">减少几个血格</param>
    public void DevHp(long _times = 1)
    {
        // Works from the end of XueKuai, so the last-added blocks go first; GC removes the last
        // element, so the earlier indices stay valid. It stops when the count runs out or no
        // blocks remain.
        for (int i = XueKuai.Count; i > 0; i--)
        {
            if (_times<=0)
            {
                break;
            }
            GC(XueKuai[i-1]);
            _times--;
        }
    }

    /// <summary>
    /// 增加血格
    /// </summary>
    /// <param name="_times">增加几个血格</param>
    public void AddHp(long _times = 1)
    {
        long _count = _times;
        UISprite xuekuai=null;
        for (int i = 0; i < PoolList.Count; i++)
        {
            if (_count<=0)
            {
                break;
            }

            xuekuai = PoolList[i];
            xuekuai.gameObject.SetActive(true);
            xuekuai.width = (int)length;
            xuekuai.transform.parent = XueRoot.transform;

            XueKuai.Add(xuekuai);
            PoolList.Remove(xuekuai);
            // Remove shifts the pool down, so the index steps back and slot 0 is taken again; e.g.
            // a pool of 3 with 2 needed takes slot 0 twice and leaves 1.
            i--;

            _count--;
        }
        if (_count>0)
        {
            // Any shortfall is instantiated fresh from the prefab under the grid.
            for (; _count>0;_count--)
            {
                xuekuai = NGUITools.AddChild(XueRoot.gameObject, XuePre.gameObject).GetComponent<UISprite>();
                xuekuai.gameObject.SetActive(true);
                xuekuai.width = (int)length;
                xuekuai.transform.parent = XueRoot.transform;

                XueKuai.Add(xuekuai);
            }
        }
        XueRoot.repositionNow = true;
    }

    /// <summary>
    /// 将一个血格回收
    /// </summary>
    /// <param name="_target">血格</param>
    public void GC(UISprite _target)
    {
        // The block is added to the pool and hidden even when XueKuai did not list it.
        if (XueKuai.Contains(_target))
        {
            XueKuai.Remove(_target);
        }
        PoolList.Add(_target);
        _target.gameObject.SetActive(false);
        _target.transform.parent = PoolRoot;
    }

    /// <summary>
    /// 将所有血格收起
    /// </summary>
    public void GC()
    {
        List<UnityEngine.Transform> m_childList=HKFindTools.GetAllChildren(XueRoot.transform);

        UISprite _target=null;

        // Only children with a UISprite are pooled; other children stay under XueRoot.
        foreach (UnityEngine.Transform m_child in m_childList)
        {
            _target=m_child.GetComponent<UISprite>();
            if (_target!=null)
            {
                GC(_target);
            }
        }
    }

    private float lastUpdateTime = 0;
    public void Update()
    {
        // Time.time throttles refreshes to every half second.
        if (UnityEngine.Time.time-lastUpdateTime < 0.5)
        {
            return;
        }
        lastUpdateTime = UnityEngine.Time.time;
        RefreshXuetiao();
    }

    /// <summary>
    /// 根据绑定的血条精灵调整自身当前拥有的血格的数量
    /// </summary>
    public void RefreshXuetiao()
    {
        if (Target==null)
        {
            return;
        }
        if (Target.Data.HP!=XueKuai.Count)
        {
            // Negative HP just empties the row, because DevHp stops once no blocks remain.
            if (XueKuai.Count>Target.Data.HP)
            {
                DevHp(XueKuai.Count-Target.Data.HP);
            }
            else
            {
                AddHp(Target.Data.HP - XueKuai.Count);
            }
        }
    }
}
