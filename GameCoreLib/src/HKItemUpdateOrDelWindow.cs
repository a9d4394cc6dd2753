/*
 * Declares empty overridable hooks for swapping, updating, removing and adding bag items by
 * position or copy, for subclasses to fill in.
 */
using UnityEngine;

public partial class HKItemUpdateOrDelWindow : HKUIWindowBase {
    public virtual void exchangeItem(HKItemDataL srcItem, short srcOldPostion, HKItemDataL destItem, short destOldPostion) {

    }

    public virtual void updateItem(HKItemDataL itemData) {

    }

    public virtual void removeItem(short delPostion) {

    }

    public virtual void addItem(HKItemDataL itemdata) {

    }
}
