// Stand-in for CodeStage AntiCheat: ObscuredVector3 keeps a Vector3 with each component XOR-scrambled and gives it back through implicit conversions.
using System;
using UnityEngine;

namespace CodeStage.AntiCheat.ObscuredTypes
{
    [Serializable]
    public partial struct ObscuredVector3 : IEquatable<ObscuredVector3>
    {
        [Serializable]
        public struct RawEncryptedVector3
        {
            public int x;
            public int y;
            public int z;
        }

        private static int cryptoKey = 120206;

        private int currentCryptoKey;
        private RawEncryptedVector3 hiddenValue;
        private bool inited;

        /// <summary>
        /// As in ObscuredVector2, no plain decoy copy is kept, so unlike the AntiCheat type nothing
        /// is checked or reported to ObscuredCheatingDetector.
        /// </summary>
        private ObscuredVector3(Vector3 value)
        {
            currentCryptoKey = cryptoKey;
            hiddenValue = Encrypt(value, cryptoKey);
            inited = true;
        }

        private static RawEncryptedVector3 Encrypt(Vector3 value, int key)
        {
            var raw = new RawEncryptedVector3();
            raw.x = BitConverter.SingleToInt32Bits(value.x) ^ key;
            raw.y = BitConverter.SingleToInt32Bits(value.y) ^ key;
            raw.z = BitConverter.SingleToInt32Bits(value.z) ^ key;
            return raw;
        }

        // A default struct was never set and holds the zero vector.
        private Vector3 InternalDecrypt()
        {
            if (!inited)
            {
                return Vector3.zero;
            }
            return new Vector3(BitConverter.Int32BitsToSingle(hiddenValue.x ^ currentCryptoKey), BitConverter.Int32BitsToSingle(hiddenValue.y ^ currentCryptoKey), BitConverter.Int32BitsToSingle(hiddenValue.z ^ currentCryptoKey));
        }

        public static implicit operator ObscuredVector3(Vector3 value)
        {
            return new ObscuredVector3(value);
        }

        public static implicit operator Vector3(ObscuredVector3 value)
        {
            return value.InternalDecrypt();
        }

        public bool Equals(ObscuredVector3 other)
        {
            return InternalDecrypt().Equals(other.InternalDecrypt());
        }

        public override bool Equals(object obj)
        {
            return obj is ObscuredVector3 && Equals((ObscuredVector3)obj);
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
