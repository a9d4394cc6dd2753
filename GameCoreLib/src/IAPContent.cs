/*
 * Holds one in-app purchase record as strings; LitJson maps it to and from the JSON cached under
 * each order key.
 */
using LitJson;
using UnityEngine;
using DG.Tweening;
using CatLib;

public class IAPContent {
      public string serverType;
      public string roleID;
      public string productID;
      public string serverID;
      public string productPrice;
      public string uid;
      public string transactionReceipt;

    public IAPContent() {
    }
}
