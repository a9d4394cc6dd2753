/*
 * Specializes the base event for timers, typing target as a Timer and type as Start, Step or
 * Complete.
 */
namespace jaldatec.events {

    public class TimerEvent : BaseEvent {

        // Public Enums
        public enum Type {

            Start,
            Step,
            Complete
        }

        // Public Properties
        public new jaldatec.system.Timer target {
            get {
                // Returns null when base.target holds anything but a Timer.
                return base.target as jaldatec.system.Timer;
            }

            set {
                base.target = value;
            }
        }

        public new TimerEvent.Type type {
            get {
                // This unboxing cast throws InvalidCastException if base.type was set to another
                // enum through a BaseEvent reference.
                return (TimerEvent.Type)base.type;
            }

            set {
                base.type = value;
            }
        }

        // Constructor
        public TimerEvent(TimerEvent.Type p_type, params object[] p_args)
            : base(p_type, p_args) {
        }
    }
}
