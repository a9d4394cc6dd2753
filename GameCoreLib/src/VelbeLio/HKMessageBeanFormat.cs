using System.IO;

namespace VelbeLio
{
    /// <summary>
    /// Reads and writes a bean's parameter package on a stream.
    /// </summary>
    public abstract class HKMessageBeanFormat
    {
        public Stream Stream { get; set; }

        public abstract void WritePackage(byte[] package);

        public abstract byte[] ReadPackage(int size);
    }
}
