using System.IO;

namespace VelbeLio
{
    /// <summary>
    /// A command on the wire. Sent: the bean's parameter package as it is (each request writes its
    /// command id as the first int of it). Received: the command id (4 bytes, big-endian) and then
    /// the parameter package that the C*_Back handlers read.
    /// </summary>
    public class CommandMessage : HKMessage
    {
        private readonly HKMessageBeanFactory factory;

        public HKMessageBean MessageBean { get; private set; }

        public CommandMessage(HKMessageBeanFactory factory)
            : base(MessageType.COMMAND)
        {
            this.factory = factory;
        }

        public CommandMessage(HKMessageBean mbean, HKMessageBeanFactory factory)
            : this(factory)
        {
            MessageBean = mbean;
        }

        public override void Serialize(Stream stream)
        {
            factory.SerializeMessageBean(stream, MessageBean);
        }

        public override void Deserialize(Stream stream, int size)
        {
            byte[] id = new byte[4];
            int got = 0;
            while (got < 4)
            {
                int n = stream.Read(id, got, 4 - got);
                if (n <= 0)
                {
                    throw new EndOfStreamException("command id missing");
                }
                got += n;
            }
            int cmdId = (id[0] << 24) | (id[1] << 16) | (id[2] << 8) | id[3];
            MessageBean = factory.DeserializeMessageBean(stream, cmdId, size - 4);
        }
    }
}
