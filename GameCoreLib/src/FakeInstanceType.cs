namespace CymeRix
{
    /// <summary>
    /// 假副本（本地演示的副本）的种类。代码里没有用到具体成员，None 是猜的。
    /// </summary>
    public enum FakeInstanceType
    {
        None,
    }
}
