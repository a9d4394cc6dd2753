namespace VelbeLio
{
    /// <summary>
    /// Kind of a message on the session. MessageReader creates type 0 for every body it reads
    /// ("0 == command"), so COMMAND is 0.
    /// </summary>
    public enum MessageType
    {
        COMMAND = 0,
    }
}
