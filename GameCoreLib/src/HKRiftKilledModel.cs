/*
 * Holds one boss's kill record: cdTime and receiveDT give the seconds left, and the boss counts as
 * killed while any remain.
 */
using UnityEngine;
using System;

public class HKRiftKilledModel
{
  public int id;
  public long SecondInjury;
  public int cdTime;
  public DateTime receiveDT;

  public int LastSecond
  {
    get
    {
      // A cdTime of 0 or less always gives 0, so the record never reads as killed.
      if (this.cdTime > 0)
      {
        return (int)(this.cdTime - CommonTools.GetLastSecond(this.receiveDT));
      }
      return 0;
    }
  }

  public bool IsKilled
  {
    get
    {
      return this.LastSecond > 0;
    }
  }

  public bool setReviveRemind;

}
