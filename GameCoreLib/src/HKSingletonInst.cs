/// <summary>
/// The one T the game uses, made on the first GetInstance.
/// </summary>
public class HKSingletonInst<T> where T : new()
{
    private static T instance;
    private static readonly object locker = new object();

    public static T GetInstance()
    {
        if (instance == null)
        {
            lock (locker)
            {
                if (instance == null)
                {
                    instance = new T();
                }
            }
        }
        return instance;
    }
}
