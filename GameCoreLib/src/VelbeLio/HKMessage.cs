using System.IO;

namespace VelbeLio
{
    /// <summary>
    /// A message that travels on the session: it writes its body to the send buffer and reads it
    /// back from the receive buffer.
    /// </summary>
    public abstract class HKMessage
    {
        public static class Types
        {
            public const MessageType COMMAND = MessageType.COMMAND;
        }

        public MessageType Type { get; set; }

        protected HKMessage(MessageType type)
        {
            Type = type;
        }

        public static HKMessage CreateMessage(int msgType, HKMessageBeanFactory factory)
        {
            switch ((MessageType)msgType)
            {
                case MessageType.COMMAND:
                    return new CommandMessage(factory);
            }
            return null;
        }

        public abstract void Serialize(Stream stream);

        public abstract void Deserialize(Stream stream, int size);
    }
}
