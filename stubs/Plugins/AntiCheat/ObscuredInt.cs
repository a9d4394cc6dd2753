// Stand-in for CodeStage AntiCheat: ObscuredInt keeps a int XOR-scrambled in memory and gives it back through implicit conversions.
using System;

namespace CodeStage.AntiCheat.ObscuredTypes
{
    [Serializable]
    public partial struct ObscuredInt : IEquatable<ObscuredInt>
    {
        private static int cryptoKey = 444444;

        private int currentCryptoKey;
        private int hiddenValue;
        private bool inited;

        private ObscuredInt(int value)
        {
            currentCryptoKey = cryptoKey;
            hiddenValue = value ^ cryptoKey;
            inited = true;
        }

        // A default struct was never set and holds the type's default value.
        private int InternalDecrypt()
        {
            if (!inited)
            {
                return default(int);
            }
            return hiddenValue ^ currentCryptoKey;
        }

        public static implicit operator ObscuredInt(int value)
        {
            return new ObscuredInt(value);
        }

        public static implicit operator int(ObscuredInt value)
        {
            return value.InternalDecrypt();
        }

        public bool Equals(ObscuredInt other)
        {
            return InternalDecrypt().Equals(other.InternalDecrypt());
        }

        public override bool Equals(object obj)
        {
            return obj is ObscuredInt && Equals((ObscuredInt)obj);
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
