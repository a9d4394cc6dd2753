using System;

namespace VelbeLio
{
    /// <summary>
    /// Thrown when a command is sent or read on a session whose connection is gone.
    /// </summary>
    public class SessionLostException : Exception
    {
        public SessionLostException()
            : base("session lost")
        {
        }
    }
}
