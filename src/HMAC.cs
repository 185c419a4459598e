using System;

namespace Crestron.SimplSharp.Cryptography
{
	/// <summary>
	/// HMAC (RFC 2104) over the platform object of the hash it is given, with a 64-byte block. A
	/// key longer than the block is hashed first.
	/// </summary>
	internal class HMAC : KeyedHashAlgorithm
	{
		private const int BlockSize = 64;

		internal System.Security.Cryptography.HashAlgorithm _HashAlgorithm;

		private byte[] _innerPad = new byte[BlockSize];

		private byte[] _outerPad = new byte[BlockSize];

		public HMAC(HashAlgorithm hash, byte[] key)
		{
			if (key == null)
			{
				throw new ArgumentNullException("key");
			}
			this._HashAlgorithm = hash._HashAlgorithm;
			this.HashSizeValue = this._HashAlgorithm.HashSize;
			this.Key = key;
			byte[] blockKey = (this.KeyValue.Length > BlockSize) ? this._HashAlgorithm.ComputeHash(this.KeyValue) : this.KeyValue;
			for (int i = 0; i < BlockSize; i++)
			{
				byte b = (i < blockKey.Length) ? blockKey[i] : (byte)0;
				this._innerPad[i] = (byte)(b ^ 0x36);
				this._outerPad[i] = (byte)(b ^ 0x5c);
			}
			this.Initialize();
		}

		protected override void HashCore(byte[] array, int ibStart, int cbSize)
		{
			this._HashAlgorithm.TransformBlock(array, ibStart, cbSize, null, 0);
		}

		/// <summary>
		/// Returns H(K ^ opad || inner hash). The platform's ComputeHash calls Initialize next.
		/// </summary>
		protected override byte[] HashFinal()
		{
			this._HashAlgorithm.TransformFinalBlock(new byte[0], 0, 0);
			byte[] innerHash = this._HashAlgorithm.Hash;
			this._HashAlgorithm.Initialize();
			this._HashAlgorithm.TransformBlock(this._outerPad, 0, BlockSize, null, 0);
			this._HashAlgorithm.TransformFinalBlock(innerHash, 0, innerHash.Length);
			return this._HashAlgorithm.Hash;
		}

		/// <summary>
		/// Starts the inner hash with the inner pad, so it is H(K ^ ipad || data).
		/// </summary>
		public override void Initialize()
		{
			this._HashAlgorithm.Initialize();
			this._HashAlgorithm.TransformBlock(this._innerPad, 0, BlockSize, null, 0);
		}
	}
}
