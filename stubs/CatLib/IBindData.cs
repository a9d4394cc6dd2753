// Stand-in for CatLib: what Bind and Singleton return, to give the service more names.
namespace CatLib
{
    public interface IBindData
    {
        string Service { get; }

        IBindData Alias<TAlias>();

        IBindData Alias(string alias);
    }
}
