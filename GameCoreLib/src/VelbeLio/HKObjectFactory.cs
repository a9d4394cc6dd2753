namespace VelbeLio
{
    /// <summary>
    /// The one message bean factory of the client: HKMessageBean.Instance borrows from it and the
    /// session reads and writes through it.
    /// </summary>
    public class HKObjectFactory : HKMessageBeanFactory
    {
        private static readonly HKObjectFactory instance = new HKObjectFactory();

        public static HKObjectFactory Instance
        {
            get { return instance; }
        }
    }
}
