/*
 * Defines global event names and payload classes built on BaseEvent. Each payload class forwards
 * an enum type and optional arguments to the BaseEvent constructor. Its setters each assign one
 * field and return the same instance, so a caller can create and fill an event in one chained
 * expression. The nested enums supply values to pass as that enum type.
 */
using jaldatec.events;

public class HKGlobleEventDefine
{
    /// <summary>
    /// Plain string identifiers for scene and projector events, kept as constants so senders and
    /// listeners compare the same text.
    /// </summary>
    public const string LoadingSceneEnter = "LoadingSceneEnter";
    public const string SceneLoadEnd = "SceneLoadEnd";
    public const string ProjectorShow = "ProjectorShow";

    /// <summary>
    /// Payload for a change to a keyed value of type T, carrying both the previous and the new
    /// value plus a caller-supplied hash code.
    /// </summary>
    public class Commond_Property<T> : BaseEvent
    {
        public string key;
        public T oldValue;
        public T newValue;
        public int hashCode;
        public Commond_Property(System.Enum p_type, params object[] p_args) : base(p_type, p_args) { }

        /// <summary>
        /// Each setter returns this, so new
        /// Commond_Property&lt;int&gt;(Property.Chagne).SetKey(k).SetOldValue(1).SetNewValue(2)
        /// yields one filled event.
        /// </summary>
        public Commond_Property<T> SetKey(string _key)
        {
            key = _key;
            return this;
        }

        public Commond_Property<T> SetOldValue(T _old)
        {
            oldValue = _old;
            return this;
        }

        public Commond_Property<T> SetNewValue(T _new)
        {
            newValue = _new;
            return this;
        }

        public Commond_Property<T> SetHashCode(int _hashCode)
        {
            hashCode = _hashCode;
            return this;
        }
    }

    public class Commond_HeroInjured : BaseEvent
    {
        public int injuredNumber;
        public Commond_HeroInjured(System.Enum p_type, params object[] p_args) : base(p_type, p_args) { }
        public Commond_HeroInjured SetInjuredNumber(int _value)
        {
            injuredNumber = _value;
            return this;
        }
    }

    /// <summary>
    /// Describes a spell cast: the source and the target are each given as a type plus an id, and
    /// the skill as an id, all as plain ints.
    /// </summary>
    public class Commond_ServerSpriteExecuteSpell : BaseEvent
    {
        public int sourceType;
        public int sourceId;
        public int skillId;
        public int targetType;
        public int targetId;
        public Commond_ServerSpriteExecuteSpell(System.Enum p_type, params object[] p_args) : base(p_type, p_args) { }
        public Commond_ServerSpriteExecuteSpell SetSourceType(int _value)
        {
            sourceType = _value;
            return this;
        }
        public Commond_ServerSpriteExecuteSpell SetSourceId(int _value)
        {
            sourceId = _value;
            return this;
        }
        public Commond_ServerSpriteExecuteSpell SetSkillId(int _value)
        {
            skillId = _value;
            return this;
        }
        public Commond_ServerSpriteExecuteSpell SetTargetType(int _value)
        {
            targetType = _value;
            return this;
        }
        public Commond_ServerSpriteExecuteSpell SetTargetId(int _value)
        {
            targetId = _value;
            return this;
        }
    }
    public enum Property
    {
        Chagne,
    }

    public enum Hero
    {
        Injured,
    }

    public enum Fight
    {
        ServerSpriteExecuteSpell,
    }
}
