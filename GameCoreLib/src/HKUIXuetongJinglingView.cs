/*
 * A tab view that inherits all of its refresh behaviour from its base class.
 */
using UnityEngine;

public class HKUIXuetongJinglingView : HKUIXuetongViewBase
{
    public override void RefershData()
    {
        base.RefershData();
    }
}
