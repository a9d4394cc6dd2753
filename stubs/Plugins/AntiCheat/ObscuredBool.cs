// Stand-in for CodeStage AntiCheat: ObscuredBool keeps a bool XOR-scrambled in memory and gives it back through implicit conversions.
using System;

namespace CodeStage.AntiCheat.ObscuredTypes
{
    [Serializable]
    public partial struct ObscuredBool : IEquatable<ObscuredBool>
    {
        private static byte cryptoKey = 215;

        private byte currentCryptoKey;
        private byte hiddenValue;
        private bool inited;

        private ObscuredBool(bool value)
        {
            currentCryptoKey = cryptoKey;
            hiddenValue = (byte)((value ? 1 : 0) ^ cryptoKey);
            inited = true;
        }

        // A default struct was never set and holds the type's default value.
        private bool InternalDecrypt()
        {
            if (!inited)
            {
                return default(bool);
            }
            // Unlike the AntiCheat plugin, which also keeps a decoy copy and reports a mismatch to
            // ObscuredCheatingDetector while it runs, this stub only undoes the XOR and checks
            // nothing.
            return (hiddenValue ^ currentCryptoKey) != 0;
        }

        public static implicit operator ObscuredBool(bool value)
        {
            return new ObscuredBool(value);
        }

        public static implicit operator bool(ObscuredBool value)
        {
            return value.InternalDecrypt();
        }

        public bool Equals(ObscuredBool other)
        {
            return InternalDecrypt().Equals(other.InternalDecrypt());
        }

        public override bool Equals(object obj)
        {
            return obj is ObscuredBool && Equals((ObscuredBool)obj);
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
