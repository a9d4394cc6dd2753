/// <summary>
/// 内存池环境: which part of the game a pool serves, so that HKPoolsManager can clear all the
/// pools of one at once.
/// </summary>
public enum PoolEnv
{
    Common,
}
