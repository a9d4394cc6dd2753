/*
 * Empty virtual hooks through which the window refreshes, subscribes and unsubscribes each
 * grow-fund tab view.
 */
namespace GameCoreLib
{
    public class HKUIGrowFundViewBase : UnityEngine.MonoBehaviour
    {
        public virtual void RefershData()
        {

        }

        public virtual void RegisterEvent()
        {

        }

        public virtual void Dispose()
        {

        }
    }
}
