/*
 * Unity ScriptableObject asset holding one list, ShopList, of SceneUVInfo entries.
 */
using System.Collections.Generic;
using UnityEngine;

public class SceneUVConfig : ScriptableObject {
    public List<SceneUVInfo> ShopList;
}
