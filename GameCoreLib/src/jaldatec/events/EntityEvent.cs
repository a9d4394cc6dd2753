/*
 * Extends the base event for entities, typing the target as Entity and adding a propagation flag
 * and a current-target field.
 */
namespace jaldatec.events {

    public class EntityEvent : BaseEvent {

        // Public Properties
        public new Entity target {
            get {
                return base.target as Entity;
            }

            set {
                base.target = value;
            }
        }

        public bool stopPropagation;

        public Entity currentTarget;

        // Constructor
        public EntityEvent(System.Enum p_type, params object[] p_args)
            : this(p_type, true, p_args) {}

        public EntityEvent(System.Enum p_type, bool p_propagate, params object[] p_args)
            : base(p_type, p_args) {
            // The flag is stored inverted, so passing true leaves stopPropagation false and the
            // two-argument constructor starts with propagation on.
            stopPropagation = !p_propagate;
        }
    }
}
