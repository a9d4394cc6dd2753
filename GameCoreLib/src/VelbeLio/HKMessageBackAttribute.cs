using System;

namespace VelbeLio
{
    /// <summary>
    /// Marks a reply parser with the server command it reads (HKMsgPressDefine finds the parser by
    /// the command id its class name carries).
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
    public class HKMessageBackAttribute : Attribute
    {
        public int cmdId;
    }
}
