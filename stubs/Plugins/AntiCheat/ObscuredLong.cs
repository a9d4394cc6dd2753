// Stand-in for CodeStage AntiCheat: ObscuredLong keeps a long XOR-scrambled in memory and gives it back through implicit conversions.
using System;

namespace CodeStage.AntiCheat.ObscuredTypes
{
    [Serializable]
    public partial struct ObscuredLong : IEquatable<ObscuredLong>
    {
        private static long cryptoKey = 444442L;

        private long currentCryptoKey;
        private long hiddenValue;
        private bool inited;

        private ObscuredLong(long value)
        {
            currentCryptoKey = cryptoKey;
            hiddenValue = value ^ cryptoKey;
            inited = true;
        }

        // A default struct was never set and holds the type's default value.
        private long InternalDecrypt()
        {
            if (!inited)
            {
                return default(long);
            }
            return hiddenValue ^ currentCryptoKey;
        }

        public static implicit operator ObscuredLong(long value)
        {
            return new ObscuredLong(value);
        }

        public static implicit operator long(ObscuredLong value)
        {
            return value.InternalDecrypt();
        }

        public bool Equals(ObscuredLong other)
        {
            return InternalDecrypt().Equals(other.InternalDecrypt());
        }

        public override bool Equals(object obj)
        {
            return obj is ObscuredLong && Equals((ObscuredLong)obj);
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
