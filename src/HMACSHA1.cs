/*
 * Computes HMAC-SHA1 through this namespace's HMAC class over a SHA1CryptoServiceProvider, rather
 * than through the native HMAC2 path.
 */
using System.Security.Cryptography;

namespace Crestron.SimplSharp.Cryptography
{
	public sealed class HMACSHA1
	{
		private HMAC _HMAC;

		public HMACSHA1(byte[] sessionKey)
		{
			this._HMAC = new HMAC(new SHA1CryptoServiceProvider(), sessionKey);
		}
		
		public byte[] ComputeHash(byte[] buffer)
		{
			return this._HMAC.ComputeHash(buffer);
		}
	}
}
