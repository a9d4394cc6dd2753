/*
 * Reads and writes message beans over a stream. Write hands this format to the bean's Serialize.
 * Read creates a new bean of the given type, sets its factory and command id, and lets it
 * Deserialize from here. WritePackage and ReadPackage move raw byte blocks on Stream, and PutInt16
 * and GetInt16 handle big-endian 16-bit values.
 */
using System;
using System.IO;

namespace VelbeLio
{
    /// <summary>
    /// The binary format of the session: big-endian numbers, the parameter package as raw bytes.
    /// </summary>
    public class XXBinaryMessageBeanFormat : HKMessageBeanFormat
    {
        private readonly HKMessageBeanFactory factory;

        public XXBinaryMessageBeanFormat(HKMessageBeanFactory factory)
        {
            this.factory = factory;
        }

        public static void PutInt16(Stream stream, short value)
        {
            // High byte first: 0x1234 writes 0x12 then 0x34, and -2 writes 0xFF then 0xFE.
            stream.WriteByte((byte)((value >> 8) & 0xFF));
            stream.WriteByte((byte)(value & 0xFF));
        }

        public static short GetInt16(byte[] bytes, int offset)
        {
            // Reads the bytes back in the same order. 0xFF 0xFE gives 0xFFFE, which the cast turns
            // into -2. offset + 1 must lie inside the array.
            return (short)((bytes[offset] << 8) | bytes[offset + 1]);
        }

        public void Write(object context, HKMessageBean mbean)
        {
            mbean.Serialize(this);
        }

        public object Read(object context, Type beanType, int cmdId, int streamSize)
        {
            // A fresh bean, so no bytes of an earlier message stay behind its package.
            HKMessageBean bean = (HKMessageBean)Activator.CreateInstance(beanType);
            // The factory and command id are in place before Deserialize runs.
            bean.setObjectFactory(factory);
            bean.commandId = cmdId;
            return bean.Deserialize(this, streamSize);
        }

        public override void WritePackage(byte[] package)
        {
            Stream.Write(package, 0, package.Length);
        }

        public override byte[] ReadPackage(int size)
        {
            byte[] package = new byte[size];
            int got = 0;
            // Stream.Read may return fewer bytes than asked for, so the loop keeps reading until
            // size bytes are in. A size of 0 returns an empty array.
            while (got < size)
            {
                int n = Stream.Read(package, got, size - got);
                if (n <= 0)
                {
                    throw new EndOfStreamException("package shorter than its size");
                }
                got += n;
            }
            return package;
        }
    }
}
