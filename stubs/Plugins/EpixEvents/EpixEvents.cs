// Stand-in for Epix Events: only its types are named (by the script bridge).
namespace Com.EpixCode.Util.Events
{
    public partial class EpixEvents
    {
        public partial class GlobalDispatcher
        {
        }

        public partial class EventObject
        {
        }

        public partial class ListenerObject
        {
        }
    }
}
