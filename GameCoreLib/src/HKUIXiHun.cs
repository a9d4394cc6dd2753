/*
 * Spawns a pooled soul pickup that flies to the hero and, on contact, plays the hero's absorb
 * shader and sound, refreshes BianShenControlWindow and logs the amount. AddXiHun applies the
 * gating and AddXihunByPos does the spawn, whose collision callback calls Arrive and then despawns
 * the pickup.
 */
using UnityEngine;

public class HKUIXiHun : MonoBehaviour {
    private enum MyState { None, Flying }

    public static bool isWork = true;

    float hun;

    MyState mState;

    public static void AddXiHun(Transform from,float _hun = 5)
    {
        if (null == from) return;
        if (!isWork) return;

        GameObject ui = HKUIManager.GetInstance().GetWindow(HKUIDefine.WindowType.BianShenControlWindow, false);

        // The pickup is only sent when HasTurned is true and the window's IsTurned is false.
        if (!HKTurnManager.GetInstance().HasTurned) return;
        var ct = ui.GetComponent<HKUIBianShenControlWindow>();
        if (ct.IsTurned) return;

       AddXihunByPos(from.position, _hun);
    }

    public static void AddXihunByPos(Vector3 _pos,float _hun)
    {
        GameObject xihun = null;

        var pre = HKResLoad.GetInstance().Load("XiHunPre", false, AssetBundleType.Prefab, "DalroDexTestPre", false) as GameObject;

        if(null != pre)xihun = EZ_Pooling.EZ_PoolManager.Spawn(pre.transform, Vector3.zero, Quaternion.identity).gameObject;
        // A missing prefab or a failed spawn ends the call without any effect.
        if (null == xihun) return;

        xihun.transform.position = _pos;

        HKUIXiHun hu = xihun.GetComponent<HKUIXiHun>();
        // Pooled instances are reused, so hun and mState are overwritten on every spawn, and
        // Flying arms Arrive.
        hu.hun = _hun;
        hu.mState = MyState.Flying;

        var m = xihun.GetComponent<HKItemFly>();
        m.ColliderActions.Add(() =>
        {
            hu.Arrive();
            EZ_Pooling.EZ_PoolManager.Despawn(m.transform);
        });

        m.FlyTo(HKSpriteManager.GetInstance().Hero.gameObject, HKItemFly.FlyType.Uniform);
    }

    public void Arrive()
    {
        // mState makes the effects run at most once per spawn even if Arrive is called again.
        if (mState == MyState.None) return;
        mState = MyState.None;
        HKShaderManager.GetInstance().ChangeSpriteShader(HKSpriteManager.GetInstance().Hero, HKShaderDefine.HKShaderType.Xihun, 0.25f);
        HKAudio.Play("Sound_SpriteXihun_1", 0.6f);

        HKUIManager.GetInstance().UpdateWindow(HKUIDefine.WindowType.BianShenControlWindow);
        HKGuanQiaPlay.Log("添加了" + hun + "魂魄,剩余：" + HKSpriteManager.GetInstance().Hero.Data.currentSoul);
    }
}
