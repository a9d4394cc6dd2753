using UnityEngine;
/// <summary>
/// Description:自定义属性值改变事件，目前事件通知机制比较简单
/// 所以自定义事件切忌不要与系统的事件名相同，这个在扩展事件监听机制的时候会改进的。
/// </summary>
public class HKPropertyChangeEvent 
{
    /// <summary>
    /// 自定义事件实体
    /// </summary>
    public const string PROPERTY_CHANGE = "propertyChange";


    /// <summary>
    /// 改变的属性
    /// </summary>
    public string property;


    /// <summary>
    /// 原值
    /// </summary>
    public object oldValue;


    /// <summary>
    /// 新值
    /// </summary>
    public object newValue;


    /// <summary>
    /// The arguments are not stored; callers fill property, oldValue and newValue directly.
    /// </summary>
    public void PropertyChangeEvent(string _type, bool _bubbles, bool _cancelable)
    {

    }
}
