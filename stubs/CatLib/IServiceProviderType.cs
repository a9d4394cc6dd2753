// Stand-in for CatLib: a provider that stands in for another (e.g. a MonoBehaviour wrapping a plain provider) names the real provider's type.
using System;

namespace CatLib
{
    public interface IServiceProviderType
    {
        Type BaseType { get; }
    }
}
