// Stand-in for CLRSharp (the C# script interpreter): IMethod, a method of a script type.
namespace CLRSharp
{
    public interface IMethod
    {
    }
}
