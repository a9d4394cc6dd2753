// Stand-in for CLRSharp (the C# script interpreter): MethodParamList, the parameter types of a method.
using System.Collections.Generic;

namespace CLRSharp
{
    public class MethodParamList : List<ICLRType>
    {
    }
}
