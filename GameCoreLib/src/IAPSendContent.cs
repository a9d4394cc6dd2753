/*
 * Pairs a cached purchase record with the file key it was stored under.
 */
using LitJson;
using UnityEngine;
using DG.Tweening;
using CatLib;

public class IAPSendContent {
      public string iapSendKey;
      public IAPContent iapSendValue;
    public IAPSendContent() {
    }
}
