// Stand-in for CodeStage AntiCheat: ObscuredULong keeps a ulong XOR-scrambled in memory and gives it back through implicit conversions.
using System;

namespace CodeStage.AntiCheat.ObscuredTypes
{
    [Serializable]
    public partial struct ObscuredULong : IEquatable<ObscuredULong>
    {
        private static ulong cryptoKey = 444443UL;

        private ulong currentCryptoKey;
        private ulong hiddenValue;
        private bool inited;

        private ObscuredULong(ulong value)
        {
            currentCryptoKey = cryptoKey;
            hiddenValue = value ^ cryptoKey;
            inited = true;
        }

        // A default struct was never set and holds the type's default value.
        private ulong InternalDecrypt()
        {
            if (!inited)
            {
                return default(ulong);
            }
            // Unlike the AntiCheat plugin, which also keeps a decoy copy and reports a mismatch to
            // ObscuredCheatingDetector while it runs, this stub only undoes the XOR and checks
            // nothing.
            return hiddenValue ^ currentCryptoKey;
        }

        public static implicit operator ObscuredULong(ulong value)
        {
            return new ObscuredULong(value);
        }

        public static implicit operator ulong(ObscuredULong value)
        {
            return value.InternalDecrypt();
        }

        public bool Equals(ObscuredULong other)
        {
            return InternalDecrypt().Equals(other.InternalDecrypt());
        }

        public override bool Equals(object obj)
        {
            return obj is ObscuredULong && Equals((ObscuredULong)obj);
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
