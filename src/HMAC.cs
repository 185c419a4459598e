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

		private bool _hashing;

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
		}

		/// <summary>
		/// The inner pad goes in before the first data, so the inner hash is H(K ^ ipad || data).
		/// </summary>
		protected override void HashCore(byte[] array, int ibStart, int cbSize)
		{
			if (!this._hashing)
			{
				this._HashAlgorithm.TransformBlock(this._innerPad, 0, BlockSize, null, 0);
				this._hashing = true;
			}
			this._HashAlgorithm.TransformBlock(array, ibStart, cbSize, null, 0);
		}

		/// <summary>
		/// Returns H(K ^ opad || inner hash) and leaves the hash ready for new data.
		/// </summary>
		protected override byte[] HashFinal()
		{
			if (!this._hashing)
			{
				this._HashAlgorithm.TransformBlock(this._innerPad, 0, BlockSize, null, 0);
			}
			this._HashAlgorithm.TransformFinalBlock(new byte[0], 0, 0);
			byte[] innerHash = this._HashAlgorithm.Hash;
			this._HashAlgorithm.Initialize();
			this._HashAlgorithm.TransformBlock(this._outerPad, 0, BlockSize, null, 0);
			this._HashAlgorithm.TransformFinalBlock(innerHash, 0, innerHash.Length);
			this._hashing = false;
			return this._HashAlgorithm.Hash;
		}

		public override void Initialize()
		{
			this._HashAlgorithm.Initialize();
			this._hashing = false;
		}
	}
}
