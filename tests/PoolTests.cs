using UnityEngine;
using Xunit;

// The shared object pools (HKPoolsManager): a taken copy comes back to its pool and is handed out
// again; an object that no pool made is destroyed instead.
[Collection("Engine")]
public class PoolTests
{
    [Fact]
    public void ARecoveredCopyIsTakenAgainAndAStrangerIsDestroyed()
    {
        HKPoolsManager pools = HKSingletonMonoBehaviour<HKPoolsManager>.GetInstance();
        GameObject prefab = new GameObject("pooled");

        GameObject first = pools.Take(prefab);
        Assert.NotNull(first.GetComponent<HKPoolTag>());
        pools.Recover(first);
        Assert.Same(first, pools.Take(prefab));

        GameObject stranger = new GameObject("stranger");
        pools.Recover(stranger);
        PlayerLoop.Frame(0.1f);
        Assert.True(stranger == null);
    }
}
