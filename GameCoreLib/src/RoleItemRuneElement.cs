/*
 * Plain pairing of a random rune table row with item data.
 */
using DG.Tweening;
using UnityEngine;
using XLua;

public class RoleItemRuneElement
{
    public table_item_rune_random ItemRuneRandom;
    public HKItemDataL itemDataL;

    public RoleItemRuneElement()
    {
    }
}
