using System;
using System.Security.Cryptography;

namespace Crestron.SimplSharp.Cryptography
{
	/// <summary>
	/// Base for keyed hashes. The key can change only while no hash is in progress.
	/// </summary>
	abstract class KeyedHashAlgorithm : System.Security.Cryptography.HashAlgorithm
	{
		protected byte[] KeyValue;
		
		public virtual byte[] Key 
		{
			get 
			{
				return KeyValue;
			} 
			set 
			{
				// A non-zero State means data has been hashed but not finished; changing the key
				// then would mix two keys in one result.
				if(State != 0) 
				{
					throw new CryptographicException("Crypto_HashInProgress");
				} 
				KeyValue = (byte[])value.Clone();
			}
		}

		protected KeyedHashAlgorithm ()
		{
		}

		~KeyedHashAlgorithm ()
		{
			this.Dispose(false);
		}

		/// <summary>
		/// Zeroes this object's own copy of the key bytes; the caller's array is left as it was.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (KeyValue != null) 
			{
				Array.Clear(KeyValue, 0, KeyValue.Length);
			}
			base.Dispose(disposing);
		}

		public static new KeyedHashAlgorithm Create (string hashName)
		{
			// Throws InvalidCastException if the configured name maps to a type that is not this
			// class.
			return (KeyedHashAlgorithm)CryptoConfig.CreateFromName(hashName, new object[0]);
		}
	}
}
