/*
 * Carries an event's enum type, extra arguments and a target filled in at dispatch.
 */
namespace jaldatec.events {

    public class BaseEvent {

        public object target;
        public System.Enum type;
        public object[] args;

        public BaseEvent(System.Enum p_type, params object[] p_args) {
            type = p_type;
            args = p_args;
        }
    }
}
