namespace VelbeLio
{
    /// <summary>
    /// An object HKObjectPool keeps, pooled by its command id.
    /// </summary>
    public interface IPooledObject
    {
        int getCommandID();
    }
}
