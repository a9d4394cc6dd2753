/*
 * Keeps a uint in memory only as its XOR with a key, decrypting it when it is read, converted,
 * compared, hashed or formatted. A static key is shared by new instances. Each instance records
 * the key its hiddenValue was encrypted with, so the shared key can change without breaking values
 * that already exist. While ObscuredCheatingDetector is running, a plain copy is kept next to the
 * encrypted value, and reads report cheating when the two disagree. Every member first checks its
 * own static XLua.DelegateBridge; when that bridge is set, the member hands the call to it and
 * skips its own body.
 */
namespace CodeStage.AntiCheat.ObscuredTypes
{
	using CodeStage.AntiCheat.Detectors;
	using System;
	using UnityEngine;

	/// <summary>
	/// Protects any uint variable in memory by storing value encrypted and decrypting it only on demand.
	///
	/// Use it just like regular uint but with "Obscured" prefix.
	/// </summary>
	[Serializable]
	public struct ObscuredUInt : IFormattable, IEquatable<ObscuredUInt> {
		/// <summary>
		/// Key that hiddenValue is XORed with for this instance. A value of 0 means the static
		/// cryptoKey, because Encrypt and Decrypt substitute that key for 0.
		/// </summary>
		private uint currentCryptoKey;
		private uint hiddenValue;
		/// <summary>
		/// Plain copy of the value, set only while the detector runs. A value of 0 turns off the
		/// mismatch check in InternalDecrypt.
		/// </summary>
		private uint fakeValue;
		/// <summary>
		/// False for default(ObscuredUInt), which InternalDecrypt then lazily turns into an
		/// encrypted zero.
		/// </summary>
		private bool inited;

		#region hotfix
		/// <summary>
		/// These wrappers call the ValueType implementations and bypass the overrides below.
		/// </summary>
		private bool BaseEquals(object obj) {
			return base.Equals(obj);
		}

		private string BaseToString() {
			return base.ToString();
		}

		private int BaseGetHashCode() {
			return base.GetHashCode();
		}

		/// <summary>
		/// When a bridge is non-null, its member passes its arguments, including this, to it and
		/// returns the bridge's result instead of running its own code.
		/// </summary>
		static XLua.DelegateBridge _c__Hotfix0_ctor;

		static XLua.DelegateBridge __Hotfix0_SetNewCryptoKey;

		static XLua.DelegateBridge __Hotfix0_Encrypt;

		static XLua.DelegateBridge __Hotfix0_Decrypt;

		static XLua.DelegateBridge __Hotfix1_Encrypt;

		static XLua.DelegateBridge __Hotfix1_Decrypt;

		static XLua.DelegateBridge __Hotfix0_ApplyNewCryptoKey;

		static XLua.DelegateBridge __Hotfix0_RandomizeCryptoKey;

		static XLua.DelegateBridge __Hotfix0_GetEncrypted;

		static XLua.DelegateBridge __Hotfix0_SetEncrypted;

		static XLua.DelegateBridge __Hotfix0_InternalDecrypt;

		static XLua.DelegateBridge __Hotfix0_Equals;

		static XLua.DelegateBridge __Hotfix1_Equals;

		static XLua.DelegateBridge __Hotfix0_ToString;

		static XLua.DelegateBridge __Hotfix1_ToString;

		static XLua.DelegateBridge __Hotfix0_GetHashCode;

		static XLua.DelegateBridge __Hotfix2_ToString;

		static XLua.DelegateBridge __Hotfix3_ToString;

		static XLua.DelegateBridge __Hotfix0_op_Implicit;

		static XLua.DelegateBridge __Hotfix1_op_Implicit;

		static XLua.DelegateBridge __Hotfix0_op_Explicit;

		static XLua.DelegateBridge __Hotfix0_op_Increment;

		static XLua.DelegateBridge __Hotfix0_op_Decrement;

		/// <summary>
		/// Stores value unchanged as hiddenValue, so callers must pass it already encrypted under
		/// the static key that is recorded here.
		/// </summary>
		private ObscuredUInt(uint value) {
			this.currentCryptoKey = ObscuredUInt.cryptoKey;
			this.hiddenValue = value;
			this.fakeValue = 0u;
			this.inited = true;
			XLua.DelegateBridge fixDelegateBridge = _c__Hotfix0_ctor;
			if (null != fixDelegateBridge) {
				fixDelegateBridge.__Gen_Delegate_Imp2552(this, value);
			}
		}
		#endregion

		/// <summary>
		/// Shared by all instances. Keyless Encrypt/Decrypt and new instances use it.
		/// </summary>
		private static uint cryptoKey = 240513;

		/// <summary>
		/// Sets new crypto key.
		/// </summary>
		/// <param name="newKey">A new key to use for value encryption.</param>
		public static void SetNewCryptoKey(uint newKey) {
			XLua.DelegateBridge fixDelegateBridge = __Hotfix0_SetNewCryptoKey;
			if (null != fixDelegateBridge) {
				fixDelegateBridge.__Gen_Delegate_Imp2548(newKey);
				return;
			}
			// Instances that already exist keep their currentCryptoKey and stay readable until
			// ApplyNewCryptoKey moves them to this key.
			cryptoKey = newKey;
		}

		/// <summary>
		/// Simple XOR encrypt and decrypt methods.
		/// </summary>
		public static uint Encrypt(uint value) {
			XLua.DelegateBridge fixDelegateBridge = __Hotfix0_Encrypt;
			if (null != fixDelegateBridge) {
				return fixDelegateBridge.__Gen_Delegate_Imp2338(value);
			}
			return ObscuredUInt.Encrypt(value, 0u);
		}

		/// <summary>
		/// Simple XOR encrypt and decrypt methods.
		/// </summary>
		public static uint Decrypt(uint value) {
			XLua.DelegateBridge fixDelegateBridge = __Hotfix0_Decrypt;
			if (null != fixDelegateBridge) {
				return fixDelegateBridge.__Gen_Delegate_Imp2338(value);
			}
			return ObscuredUInt.Decrypt(value, 0u);
		}

		/// <summary>
		/// This is a plain XOR, so the same operation reverses it: value 5 with key 3 gives 6, and
		/// 6 with key 3 gives 5 again.
		/// </summary>
		public static uint Encrypt(uint value, uint key) {
			XLua.DelegateBridge fixDelegateBridge = __Hotfix1_Encrypt;
			if (null != fixDelegateBridge) {
				return fixDelegateBridge.__Gen_Delegate_Imp2549(value, key);
			}
			// A key of 0 selects the static cryptoKey, so 0 never acts as a literal key. Decrypt
			// mirrors this, which keeps the pair symmetric.
			if (key == 0u) {
				return value ^ ObscuredUInt.cryptoKey;
			}
			return value ^ key;
		}

		public static uint Decrypt(uint value, uint key) {
			XLua.DelegateBridge fixDelegateBridge = __Hotfix1_Decrypt;
			if (null != fixDelegateBridge) {
				return fixDelegateBridge.__Gen_Delegate_Imp2549(value, key);
			}
			if (key == 0u) {
				return value ^ ObscuredUInt.cryptoKey;
			}
			return value ^ key;
		}

		/// <summary>
		/// If key was changed, re-encrypts value with a new key
		/// </summary>
		public void ApplyNewCryptoKey() {
			XLua.DelegateBridge fixDelegateBridge = __Hotfix0_ApplyNewCryptoKey;
			if (null != fixDelegateBridge) {
				fixDelegateBridge.__Gen_Delegate_Imp2550(this);
				return;
			}
			// This only works when the keys differ. The value is decrypted under the old key,
			// re-encrypted under the current static key, and the new key is recorded, so the value
			// read out does not change.
			if (this.currentCryptoKey != ObscuredUInt.cryptoKey) {
				this.hiddenValue = ObscuredUInt.Encrypt(this.InternalDecrypt(), ObscuredUInt.cryptoKey);
				this.currentCryptoKey = ObscuredUInt.cryptoKey;
			}
		}

		/// <summary>
		/// Manually changes (randomizes) actual encryption key of the value.<br />
		/// You don't have to call this method under usual conditions.
		/// </summary>
		public void RandomizeCryptoKey() {
			XLua.DelegateBridge fixDelegateBridge = __Hotfix0_RandomizeCryptoKey;
			if (null != fixDelegateBridge) {
				fixDelegateBridge.__Gen_Delegate_Imp2550(this);
				return;
			}
			uint contents = this.InternalDecrypt();
			// The current Unity random seed becomes this instance's key. If the seed is 0, both
			// directions fall back to the static key and the value still round-trips.
			this.currentCryptoKey = (uint)UnityEngine.Random.seed;
			this.hiddenValue = ObscuredUInt.Encrypt(contents, this.currentCryptoKey);
		}

		/// <summary>
		/// Returns encrypted value, so you can save it via PlayerPrefs.SetInt() or in any other way.
		/// </summary>
		public uint GetEncrypted() {
			XLua.DelegateBridge fixDelegateBridge = __Hotfix0_GetEncrypted;
			if (null != fixDelegateBridge) {
				return fixDelegateBridge.__Gen_Delegate_Imp2551(this);
			}
			// Re-keying first means the result is always encrypted under the static key in force
			// at the call.
			this.ApplyNewCryptoKey();
			return this.hiddenValue;
		}

		/// <summary>
		/// Allows to set encrypted value directly to the variable.<br />
		/// This is meant to be used in conjunction with GetEncrypted in cases when you need to store data in unusual way.<br />
		/// For example, to assign it to the UnityEngine.UI.Slider.value.
		/// </summary>
		public void SetEncrypted(uint encrypted) {
			XLua.DelegateBridge fixDelegateBridge = __Hotfix0_SetEncrypted;
			if (null != fixDelegateBridge) {
				fixDelegateBridge.__Gen_Delegate_Imp2552(this, encrypted);
				return;
			}
			// currentCryptoKey is left unchanged, so the value will decrypt correctly only if it
			// was encrypted with that key. A value from GetEncrypted qualifies when both sides
			// share the same static key.
			this.inited = true;
			this.hiddenValue = encrypted;
			if (ObscuredCheatingDetector.IsRunning) {
				// The plain copy is refreshed here so that the next read does not flag the new
				// value as tampered.
				this.fakeValue = this.InternalDecrypt();
			}
		}

		private uint InternalDecrypt() {
			XLua.DelegateBridge fixDelegateBridge = __Hotfix0_InternalDecrypt;
			if (null != fixDelegateBridge) {
				return fixDelegateBridge.__Gen_Delegate_Imp2551(this);
			}
			// A default struct has a zero key and hidden value. It is initialised here to 0
			// encrypted under the static key before decrypting.
			if (!this.inited) {
				this.currentCryptoKey = ObscuredUInt.cryptoKey;
				this.hiddenValue = ObscuredUInt.Encrypt(0u);
				this.fakeValue = 0u;
				this.inited = true;
			}
			uint contents = ObscuredUInt.Decrypt(this.hiddenValue, this.currentCryptoKey);
			// Cheating is reported only when the detector is running, a plain copy exists
			// (non-zero) and it differs from the decrypted value. A stored zero is therefore never
			// checked.
			if (ObscuredCheatingDetector.IsRunning && this.fakeValue != 0u && contents != this.fakeValue) {
				ObscuredCheatingDetector.Instance.OnCheatingDetected();
			}
			return contents;
		}

		public override bool Equals(object obj) {
			XLua.DelegateBridge fixDelegateBridge = __Hotfix0_Equals;
			if (null != fixDelegateBridge) {
				return fixDelegateBridge.__Gen_Delegate_Imp2553(this, obj);
			}
			if (!(obj is ObscuredUInt)) {
				return false;
			}
			return this.Equals((ObscuredUInt)obj);
		}

		public bool Equals(ObscuredUInt obj) {
			XLua.DelegateBridge fixDelegateBridge = __Hotfix1_Equals;
			if (null != fixDelegateBridge) {
				return fixDelegateBridge.__Gen_Delegate_Imp2554(this, obj);
			}
			// With the same key, XOR is one-to-one, so equal encrypted values mean equal plain
			// values and no decryption is needed.
			if (this.currentCryptoKey == obj.currentCryptoKey) {
				return this.hiddenValue == obj.hiddenValue;
			}
			// Different keys force both sides to be decrypted. This goes straight to Decrypt, so
			// neither the lazy initialisation nor the cheating check runs here.
			return ObscuredUInt.Decrypt(this.hiddenValue, this.currentCryptoKey) == ObscuredUInt.Decrypt(obj.hiddenValue, obj.currentCryptoKey);
		}

		public override string ToString() {
			XLua.DelegateBridge fixDelegateBridge = __Hotfix0_ToString;
			if (null != fixDelegateBridge) {
				return fixDelegateBridge.__Gen_Delegate_Imp2555(this);
			}
			uint num = this.InternalDecrypt();
			return num.ToString();
		}

		public string ToString(string format) {
			XLua.DelegateBridge fixDelegateBridge = __Hotfix1_ToString;
			if (null != fixDelegateBridge) {
				return fixDelegateBridge.__Gen_Delegate_Imp2556(this, format);
			}
			uint num = this.InternalDecrypt();
			return num.ToString(format);
		}

		public override int GetHashCode() {
			XLua.DelegateBridge fixDelegateBridge = __Hotfix0_GetHashCode;
			if (null != fixDelegateBridge) {
				return fixDelegateBridge.__Gen_Delegate_Imp2557(this);
			}
			// The hash comes from the plain value, so values that are equal under different keys
			// hash alike, which keeps it consistent with Equals.
			uint num = this.InternalDecrypt();
			return num.GetHashCode();
		}

		public string ToString(IFormatProvider provider) {
			XLua.DelegateBridge fixDelegateBridge = __Hotfix2_ToString;
			if (null != fixDelegateBridge) {
				return fixDelegateBridge.__Gen_Delegate_Imp2556(this, provider);
			}
			uint num = this.InternalDecrypt();
			return num.ToString(provider);
		}

		public string ToString(string format, IFormatProvider provider) {
			XLua.DelegateBridge fixDelegateBridge = __Hotfix3_ToString;
			if (null != fixDelegateBridge) {
				return fixDelegateBridge.__Gen_Delegate_Imp2558(this, format, provider);
			}
			uint num = this.InternalDecrypt();
			return num.ToString(format, provider);
		}


		public static implicit operator ObscuredUInt(uint value) {
			XLua.DelegateBridge fixDelegateBridge = __Hotfix0_op_Implicit;
			if (null != fixDelegateBridge) {
				return fixDelegateBridge.__Gen_Delegate_Imp2559(value);
			}
			// The value is encrypted with the static key, and the constructor records that same
			// key as currentCryptoKey.
			ObscuredUInt result = new ObscuredUInt(ObscuredUInt.Encrypt(value));
			if (ObscuredCheatingDetector.IsRunning) {
				result.fakeValue = value;
			}
			return result;
		}

		public static implicit operator uint(ObscuredUInt value) {
			XLua.DelegateBridge fixDelegateBridge = __Hotfix1_op_Implicit;
			if (null != fixDelegateBridge) {
				return fixDelegateBridge.__Gen_Delegate_Imp2551(value);
			}
			// value is a copy, so any lazy initialisation done by InternalDecrypt does not reach
			// the caller's variable.
			return value.InternalDecrypt();
		}

		public static explicit operator ObscuredInt(ObscuredUInt value) {
			XLua.DelegateBridge fixDelegateBridge = __Hotfix0_op_Explicit;
			if (null != fixDelegateBridge) {
				return fixDelegateBridge.__Gen_Delegate_Imp2560(value);
			}
			// In an unchecked context, values above int.MaxValue wrap; for example, 4294967295
			// becomes -1 before it is converted to ObscuredInt.
			return (int)value.InternalDecrypt();
		}

		public static ObscuredUInt operator ++(ObscuredUInt input) {
			XLua.DelegateBridge fixDelegateBridge = __Hotfix0_op_Increment;
			if (null != fixDelegateBridge) {
				return fixDelegateBridge.__Gen_Delegate_Imp2561(input);
			}
			// Unchecked addition wraps, so uint.MaxValue + 1 gives 0. The read also runs the
			// cheating check.
			uint value = input.InternalDecrypt() + 1u;
			// The value is re-encrypted under the instance's own key, so a key set by
			// RandomizeCryptoKey is kept.
			input.hiddenValue = ObscuredUInt.Encrypt(value, input.currentCryptoKey);
			if (ObscuredCheatingDetector.IsRunning) {
				input.fakeValue = value;
			}
			return input;
		}

		public static ObscuredUInt operator --(ObscuredUInt input) {
			XLua.DelegateBridge fixDelegateBridge = __Hotfix0_op_Decrement;
			if (null != fixDelegateBridge) {
				return fixDelegateBridge.__Gen_Delegate_Imp2561(input);
			}
			// Unchecked subtraction wraps, so decrementing 0 gives 4294967295.
			uint value = input.InternalDecrypt() - 1u;
			input.hiddenValue = ObscuredUInt.Encrypt(value, input.currentCryptoKey);
			// The plain copy is updated with the new value so that the next read does not report a
			// mismatch.
			if (ObscuredCheatingDetector.IsRunning) {
				input.fakeValue = value;
			}
			return input;
		}
	}
}
