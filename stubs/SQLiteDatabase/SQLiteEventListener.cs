// Stand-in for the SQLiteDatabase asset: SQLiteEventListener, where database errors are reported.
namespace SQLiteDatabase
{
    public static class SQLiteEventListener
    {
        public delegate void OnError(string message);

        public static event OnError onError;

        internal static void Error(string message)
        {
            OnError handler = onError;
            if (handler != null)
            {
                handler(message);
            }
        }
    }
}
