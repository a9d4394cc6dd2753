/*
 * An attribute put at most once on a field or property, holding the MultiLanguageTransType given
 * to its constructor.
 */
using System;

namespace DataContract
{
    /// <summary>
    /// 标出一个文本控件显示的内容属于哪类多语言文本
    /// </summary>
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property, AllowMultiple = false)]
    public class MultiLanguageAttribute : Attribute
    {
        public MultiLanguageTransType TransType { get; private set; }

        public MultiLanguageAttribute(MultiLanguageTransType _transType)
        {
            TransType = _transType;
        }
    }
}
