/*
 * Holds data for one window and turns six elemental player states into display strings, texture
 * names and icon names, with an empty string for any other state. It also keeps a byte-keyed table
 * of int values that callers write with SetActiveInfo and read with GetActiveInfo. The class
 * derives from HKSingletonInst, and its instance carries these fields between calls.
 */
using static HKSpriteDefine;
using HKTurnedDefine;
using System.Collections.Generic;

public class SoulWeakenWindowData : HKSingletonInst<SoulWeakenWindowData> {
  public Dictionary<int, object> cList = new Dictionary<int, object>();
  public HKTurnedDefine.HkTurnedItem turnedItem;
  public Dictionary<byte,int> ActiveInfoList= new Dictionary<byte, int>();

  public SoulWeakenWindowData() {
    
  }

  /// <summary>
  /// Gives a label for each of the six elemental states. Any other state falls through the switch
  /// and returns the empty string, and unlike the two lookups below, this one logs no error.
  /// </summary>
  public string GetSoulWeakenNameStrByType (HKPlayerState _state) {
    var ret = string.Empty;
            
    switch (_state)
    {
        case HKPlayerState.Fire:
            ret = "Fire";
            break;
        case HKPlayerState.Poison:
            ret = "Poison";
            break;
        case HKPlayerState.Ice:
            ret = "Ice";
            break;
        case HKPlayerState.Light:
            ret = "Light";
            break;
        case HKPlayerState.Thunder:
            ret = "Thunder";
            break;
        case HKPlayerState.Wind:
            ret = "Wind";
            break;
    }
        
        
    return ret;

  }

  /// <summary>
  /// Maps the same six states to texture names. If the state is not matched, the result stays
  /// empty, so an error is logged through HKDebug.Error and the empty string is still returned.
  /// </summary>
  public string GetMainTextureNameByType(HKPlayerState _state)
  {
    var ret = string.Empty;
    switch (_state)
    {
      case HKPlayerState.Fire:
        ret = "DC_UI_Pics_CH_Evil_Fire";
        break;
      case HKPlayerState.Thunder:
        ret = "DC_UI_Pics_CH_Evil_Bolt";
        break;
      case HKPlayerState.Poison:
        ret = "DC_UI_Pics_CH_Evil_Du";
        break;
      case HKPlayerState.Light:
        ret = "DC_UI_Pics_CH_Holy_Light";
        break;
      case HKPlayerState.Ice:
        ret = "DC_UI_Pics_CH_Holy_Ice";
        break;
      case HKPlayerState.Wind:
        ret = "DC_UI_Pics_CH_Holy_Wind";
        break;
    }

    if (string.IsNullOrEmpty(ret)) {
      HKDebug.Error("变身icon为空", "HKDEBUG");
    }

    return ret;
  }

  /// <summary>
  /// Uses the same fallback and error log as the texture lookup. For example, Ice returns
  /// "Icon_Element01" and Fire returns "Icon_Element02".
  /// </summary>
  public string GetMainIconNameByType(HKPlayerState _state)
  {
    var ret = string.Empty;
    switch (_state)
    {
      case HKPlayerState.Fire:
        ret = "Icon_Element02";
        break;
      case HKPlayerState.Thunder:
        ret = "Icon_Element05";
        break;
      case HKPlayerState.Poison:
        ret = "Icon_Element06";
        break;
      case HKPlayerState.Light:
        ret = "Icon_Element03";
        break;
      case HKPlayerState.Ice:
        ret = "Icon_Element01";
        break;
      case HKPlayerState.Wind:
        ret = "Icon_Element04";
        break;
    }

    if (string.IsNullOrEmpty(ret)) {
      HKDebug.Error("变身icon为空", "HKDEBUG");
    }
    return ret;
  }

  /// <summary>
  /// Inserts a new key or overwrites an existing one. The ContainsKey check matters because
  /// Dictionary.Add throws on a duplicate key. For example, SetActiveInfo(3,5) followed by
  /// SetActiveInfo(3,7) leaves 7 stored.
  /// </summary>
  public void SetActiveInfo(byte _key,int _value)
  {
    if (ActiveInfoList.ContainsKey(_key))
    {
      ActiveInfoList[_key]=_value;
      return;
    }

    ActiveInfoList.Add(_key,_value);
  }

  /// <summary>
  /// A key that was never set returns 0, so callers cannot tell it apart from a key stored with the
  /// value 0.
  /// </summary>
  public int GetActiveInfo(byte _key)
  {
    if (ActiveInfoList.ContainsKey(_key))
    {
      return ActiveInfoList[_key];
    }

    return 0;
  }
}
