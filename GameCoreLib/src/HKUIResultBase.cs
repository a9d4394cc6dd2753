/*
 * Empty result UI base class with only a default constructor.
 */
using UnityEngine;

using GameCoreLib;

public class HKUIResultBase
{
    public HKUIResultBase()
    {
    }
}
