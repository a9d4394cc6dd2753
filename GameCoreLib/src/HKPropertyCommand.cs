/*
 * Reads one property value whose width depends on the key's declared value type: int, float or
 * long, boxed as object.
 */
using ElnoDex;
using VelbeLio;

/// <summary>
/// 英雄属性指令类 139 140 142 解析类
/// </summary>
public class HKPropertyCommand
{
    public static object parsePropertyValueByKey(int _key)
    {
        HKPropertyType type = HKSpritePropertyDefine.GetPropertyType(_key);
        // An unknown key still consumes one int so later reads stay aligned, and returns a boxed
        // 0.
        if (type == null)
        {
            HKDebug.Log("没有对应的属性key" + _key);
            HKNetWorkMessageBack.ReadInt();
            return 0;
        }
        object obj = null;
        if (type.valueType == HKPropertyType.ValueType.Int_Type)
        {
            obj = HKNetWorkMessageBack.ReadInt();
        }
        else if (type.valueType == HKPropertyType.ValueType.Float_Type)
        {
            obj = HKNetWorkMessageBack.ReadFloat();
        }
        else if (type.valueType == HKPropertyType.ValueType.Long_Type)
        {
            obj = HKNetWorkMessageBack.ReadLong();
        }

        // A known type outside these three value types reads nothing and returns null.
        return obj;
    }
}
