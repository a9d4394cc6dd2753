// Stand-in for CLRSharp (the C# script interpreter): VBox, a value-type result boxed by the interpreter.
using System;

namespace CLRSharp
{
    public class VBox
    {
        readonly object value;

        public VBox(object value)
        {
            this.value = value;
        }

        public bool ToBool()
        {
            return Convert.ToBoolean(value);
        }
    }
}
