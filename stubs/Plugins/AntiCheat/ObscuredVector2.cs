// Stand-in for CodeStage AntiCheat: ObscuredVector2 keeps a Vector2 with each component XOR-scrambled and gives it back through implicit conversions.
using System;
using UnityEngine;

namespace CodeStage.AntiCheat.ObscuredTypes
{
    [Serializable]
    public partial struct ObscuredVector2 : IEquatable<ObscuredVector2>
    {
        [Serializable]
        public struct RawEncryptedVector2
        {
            public int x;
            public int y;
        }

        private static int cryptoKey = 120206;

        private int currentCryptoKey;
        private RawEncryptedVector2 hiddenValue;
        private bool inited;

        /// <summary>
        /// Unlike the AntiCheat type, this stub keeps no plain decoy copy, so it never checks for
        /// tampering or reports to ObscuredCheatingDetector.
        /// </summary>
        private ObscuredVector2(Vector2 value)
        {
            currentCryptoKey = cryptoKey;
            hiddenValue = Encrypt(value, cryptoKey);
            inited = true;
        }

        private static RawEncryptedVector2 Encrypt(Vector2 value, int key)
        {
            var raw = new RawEncryptedVector2();
            raw.x = BitConverter.SingleToInt32Bits(value.x) ^ key;
            raw.y = BitConverter.SingleToInt32Bits(value.y) ^ key;
            return raw;
        }

        // A default struct was never set and holds the zero vector.
        private Vector2 InternalDecrypt()
        {
            if (!inited)
            {
                return Vector2.zero;
            }
            return new Vector2(BitConverter.Int32BitsToSingle(hiddenValue.x ^ currentCryptoKey), BitConverter.Int32BitsToSingle(hiddenValue.y ^ currentCryptoKey));
        }

        public static implicit operator ObscuredVector2(Vector2 value)
        {
            return new ObscuredVector2(value);
        }

        public static implicit operator Vector2(ObscuredVector2 value)
        {
            return value.InternalDecrypt();
        }

        public bool Equals(ObscuredVector2 other)
        {
            return InternalDecrypt().Equals(other.InternalDecrypt());
        }

        public override bool Equals(object obj)
        {
            return obj is ObscuredVector2 && Equals((ObscuredVector2)obj);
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
