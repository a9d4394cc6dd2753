namespace VelbeLio
{
    /// <summary>
    /// An object that HKObjectPool lends out and takes back, pooled by its command id.
    /// </summary>
    public interface IPooledObject
    {
        int getCommandID();
    }
}
