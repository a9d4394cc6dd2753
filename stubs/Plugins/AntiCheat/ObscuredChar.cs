// Stand-in for CodeStage AntiCheat: ObscuredChar keeps a char XOR-scrambled in memory and gives it back through implicit conversions.
using System;

namespace CodeStage.AntiCheat.ObscuredTypes
{
    [Serializable]
    public partial struct ObscuredChar : IEquatable<ObscuredChar>
    {
        private static char cryptoKey = '\u2014';

        private char currentCryptoKey;
        private char hiddenValue;
        private bool inited;

        private ObscuredChar(char value)
        {
            currentCryptoKey = cryptoKey;
            hiddenValue = (char)(value ^ cryptoKey);
            inited = true;
        }

        // A default struct was never set and holds the type's default value.
        private char InternalDecrypt()
        {
            if (!inited)
            {
                return default(char);
            }
            // Unlike the AntiCheat plugin, which also keeps a decoy copy and reports a mismatch to
            // ObscuredCheatingDetector while it runs, this stub only undoes the XOR and checks
            // nothing.
            return (char)(hiddenValue ^ currentCryptoKey);
        }

        public static implicit operator ObscuredChar(char value)
        {
            return new ObscuredChar(value);
        }

        public static implicit operator char(ObscuredChar value)
        {
            return value.InternalDecrypt();
        }

        public bool Equals(ObscuredChar other)
        {
            return InternalDecrypt().Equals(other.InternalDecrypt());
        }

        public override bool Equals(object obj)
        {
            return obj is ObscuredChar && Equals((ObscuredChar)obj);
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
