using System;

namespace GameCoreLib
{
    /// <summary>
    /// Holds a property as an int: Set converts the value (a value that is no number leaves the
    /// held one), Get converts it to the type asked for.
    /// </summary>
    public class IntValueType : IValueType
    {
        private int value;

        public IValueType Set(object _value)
        {
            try
            {
                value = Convert.ToInt32(_value);
            }
            catch (FormatException)
            {
            }
            catch (InvalidCastException)
            {
            }
            catch (OverflowException)
            {
            }
            return this;
        }

        public T Get<T>(T _defaultValue)
        {
            try
            {
                return (T)Convert.ChangeType(value, typeof(T));
            }
            catch (InvalidCastException)
            {
                return _defaultValue;
            }
        }
    }
}
