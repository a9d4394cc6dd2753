// Stand-in for CodeStage AntiCheat: ObscuredUShort keeps a ushort XOR-scrambled in memory and gives it back through implicit conversions.
using System;

namespace CodeStage.AntiCheat.ObscuredTypes
{
    [Serializable]
    public partial struct ObscuredUShort : IEquatable<ObscuredUShort>
    {
        private static ushort cryptoKey = 224;

        private ushort currentCryptoKey;
        private ushort hiddenValue;
        private bool inited;

        private ObscuredUShort(ushort value)
        {
            currentCryptoKey = cryptoKey;
            hiddenValue = (ushort)(value ^ cryptoKey);
            inited = true;
        }

        // A default struct was never set and holds the type's default value.
        private ushort InternalDecrypt()
        {
            if (!inited)
            {
                return default(ushort);
            }
            // Only XORs the value back; CodeStage's ObscuredUShort also checks a plain fake copy
            // while its cheating detector runs, which this stub never does.
            return (ushort)(hiddenValue ^ currentCryptoKey);
        }

        public static implicit operator ObscuredUShort(ushort value)
        {
            return new ObscuredUShort(value);
        }

        public static implicit operator ushort(ObscuredUShort value)
        {
            return value.InternalDecrypt();
        }

        public bool Equals(ObscuredUShort other)
        {
            return InternalDecrypt().Equals(other.InternalDecrypt());
        }

        public override bool Equals(object obj)
        {
            return obj is ObscuredUShort && Equals((ObscuredUShort)obj);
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
