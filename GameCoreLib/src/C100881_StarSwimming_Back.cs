/*
 * Reads the star swimming reply off the network message, in wire order, into the shared
 * StarSwimmingWindowData singleton, then calls ShutData(false).
 */
using DG.Tweening;
using ElnoDex;
using VelbeLio;
using UnityEngine;
/// <summary>
/// 星星泳池返回
/// </summary>
public class C100881_StarSwimming_Back
{

    public static void parseData()
    {

        HKSingletonInst<StarSwimmingWindowData>.GetInstance().ResidueDegree = HKNetWorkMessageBack.ReadByte();//剩余次数
        // Any nonzero byte sets HasStar. When it is false the message ends here, and the old
        // StarInfoList is neither cleared nor refilled.
        HKSingletonInst<StarSwimmingWindowData>.GetInstance().HasStar = HKNetWorkMessageBack.ReadByte() != 0;//是否
        if (HKSingletonInst<StarSwimmingWindowData>.GetInstance().HasStar)
        {
            HKSingletonInst<StarSwimmingWindowData>.GetInstance().GoOnCount = HKNetWorkMessageBack.ReadByte();//继续扣次数
            HKSingletonInst<StarSwimmingWindowData>.GetInstance().IsGoOn = HKNetWorkMessageBack.ReadByte();//是否继续扣次数
            HKSingletonInst<StarSwimmingWindowData>.GetInstance().StarCount = HKNetWorkMessageBack.ReadByte();//子弹剩余次数
            HKSingletonInst<StarSwimmingWindowData>.GetInstance().StarInfoList.Clear();
            // Each star takes three bytes, read as x, y and z in that order. A StarCount of 2
            // consumes six bytes, and 0 leaves the list empty after the Clear above.
            for (int i = HKSingletonInst<StarSwimmingWindowData>.GetInstance().StarCount; i > 0; i--)//item
            {
                Vector3 model = new Vector3(HKNetWorkMessageBack.ReadByte(), HKNetWorkMessageBack.ReadByte(), HKNetWorkMessageBack.ReadByte());

                HKSingletonInst<StarSwimmingWindowData>.GetInstance().StarInfoList.Add(model);
            }

        }
        HKSingletonInst<StarSwimmingWindowData>.GetInstance().ShutData(false);
    }
}
