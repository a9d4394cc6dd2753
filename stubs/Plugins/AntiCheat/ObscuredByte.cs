// Stand-in for CodeStage AntiCheat: ObscuredByte keeps a byte XOR-scrambled in memory and gives it back through implicit conversions.
using System;

namespace CodeStage.AntiCheat.ObscuredTypes
{
    [Serializable]
    public partial struct ObscuredByte : IEquatable<ObscuredByte>
    {
        private static byte cryptoKey = 105;

        private byte currentCryptoKey;
        private byte hiddenValue;
        private bool inited;

        private ObscuredByte(byte value)
        {
            currentCryptoKey = cryptoKey;
            hiddenValue = (byte)(value ^ cryptoKey);
            inited = true;
        }

        // A default struct was never set and holds the type's default value.
        private byte InternalDecrypt()
        {
            if (!inited)
            {
                return default(byte);
            }
            // Unlike the AntiCheat plugin, which also keeps a decoy copy and reports a mismatch to
            // ObscuredCheatingDetector while it runs, this stub only undoes the XOR and checks
            // nothing.
            return (byte)(hiddenValue ^ currentCryptoKey);
        }

        public static implicit operator ObscuredByte(byte value)
        {
            return new ObscuredByte(value);
        }

        public static implicit operator byte(ObscuredByte value)
        {
            return value.InternalDecrypt();
        }

        public bool Equals(ObscuredByte other)
        {
            return InternalDecrypt().Equals(other.InternalDecrypt());
        }

        public override bool Equals(object obj)
        {
            return obj is ObscuredByte && Equals((ObscuredByte)obj);
        }

        public override int GetHashCode()
        {
            return InternalDecrypt().GetHashCode();
        }

        public override string ToString()
        {
            return InternalDecrypt().ToString();
        }
    }
}
