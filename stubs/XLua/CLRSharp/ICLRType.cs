// Stand-in for CLRSharp (the C# script interpreter): ICLRType, a type the interpreter knows.
namespace CLRSharp
{
    public interface ICLRType
    {
    }
}
