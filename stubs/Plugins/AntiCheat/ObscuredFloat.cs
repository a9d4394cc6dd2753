// Stand-in for CodeStage AntiCheat: ObscuredFloat keeps a float XOR-scrambled in memory and gives it back through implicit conversions.
using System;

namespace CodeStage.AntiCheat.ObscuredTypes
{
    [Serializable]
    public partial struct ObscuredFloat : IEquatable<ObscuredFloat>
    {
        private static int cryptoKey = 230887;

        private int currentCryptoKey;
        private int hiddenValue;
        private bool inited;

        private ObscuredFloat(float value)
        {
            currentCryptoKey = cryptoKey;
            hiddenValue = BitConverter.SingleToInt32Bits(value) ^ cryptoKey;
            inited = true;
        }

        // A default struct was never set and holds the type's default value.
        private float InternalDecrypt()
        {
            if (!inited)
            {
                return default(float);
            }
            // Only XORs the bits back; CodeStage's ObscuredFloat also keeps a plain fake copy and,
            // while its cheating detector runs, reports a mismatch, which this stub never does.
            return BitConverter.Int32BitsToSingle(hiddenValue ^ currentCryptoKey);
        }

        public static implicit operator ObscuredFloat(float value)
        {
            return new ObscuredFloat(value);
        }

        public static implicit operator float(ObscuredFloat value)
        {
            return value.InternalDecrypt();
        }

        public bool Equals(ObscuredFloat other)
        {
            return InternalDecrypt().Equals(other.InternalDecrypt());
        }

        public override bool Equals(object obj)
        {
            return obj is ObscuredFloat && Equals((ObscuredFloat)obj);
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
