/*
 * Exposes a platform MD5CryptoServiceProvider as this namespace's MD5, sharing it with the base
 * class through _HashAlgorithm.
 */
using System.Security.Cryptography;

namespace Crestron.SimplSharp.Cryptography
{
	public sealed class MD5CryptoServiceProvider : MD5
	{
		private System.Security.Cryptography.MD5CryptoServiceProvider _MD5CryptoServiceProvider;

		public MD5CryptoServiceProvider()
		{
			this._MD5CryptoServiceProvider = new System.Security.Cryptography.MD5CryptoServiceProvider();
			// Set right after creation, so base-class members that use _HashAlgorithm act on this
			// provider.
			base._HashAlgorithm = this._MD5CryptoServiceProvider;
		}

		/// <summary>
		/// The base releases the platform instance.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
		}

		protected override void HashCore(byte[] rgb, int ibStart, int cbSize)
		{
		}

		protected override byte[] HashFinal()
		{
			return null;
		}

		public override void Initialize()
		{
			// Resets the platform provider, not any state kept in this object.
			this._MD5CryptoServiceProvider.Initialize();
		}
	}
}
