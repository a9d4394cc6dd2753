/// <summary>
/// 精灵属性变化事件的参数：变化的属性、旧值、新值。
/// </summary>
public class HKSpritePropertyChangeEventParamVo
{
    /// <summary>
    /// 变化的属性
    /// </summary>
    public int propertyType;

    /// <summary>
    /// 旧值
    /// </summary>
    public object oldValue;

    /// <summary>
    /// 新值
    /// </summary>
    public object newValue;

    public HKSpritePropertyChangeEventParamVo(int _propertyType, object _oldValue, object _newValue)
    {
        propertyType = _propertyType;
        oldValue = _oldValue;
        newValue = _newValue;
    }
}
