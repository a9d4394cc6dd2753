using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Reuses the children of a grid or table for a new list: the children there are taken first,
/// new copies of the template are made when they run out, and the unused rest is hidden.
/// </summary>
public class HKNGUIGridTools : HKSingletonInst<HKNGUIGridTools>
{
    /// <summary>
    /// The children of _parent, in order, to be reused.
    /// </summary>
    public List<GameObject> GetCanUseItemList(GameObject _parent)
    {
        List<GameObject> list = new List<GameObject>();
        if (null == _parent)
        {
            return list;
        }
        Transform parent = _parent.transform;
        for (int i = 0; i < parent.childCount; i++)
        {
            list.Add(parent.GetChild(i).gameObject);
        }
        return list;
    }

    /// <summary>
    /// The next reusable child (taken out of _canUse), or a new copy of _template under _parent
    /// when none is left; either way shown.
    /// </summary>
    public GameObject GetNewItemObj(List<GameObject> _canUse, GameObject _parent, GameObject _template)
    {
        GameObject item = null;
        while (null == item && _canUse.Count > 0)
        {
            item = _canUse[0];
            _canUse.RemoveAt(0);
        }
        if (null == item)
        {
            item = NGUITools.AddChild(_parent, _template);
        }
        item.SetActive(true);
        return item;
    }

    /// <summary>
    /// Hides the children that were not reused.
    /// </summary>
    public void UnActiveUnuseItem(List<GameObject> _unused)
    {
        for (int i = 0; i < _unused.Count; i++)
        {
            if (null != _unused[i])
            {
                _unused[i].SetActive(false);
            }
        }
    }
}
