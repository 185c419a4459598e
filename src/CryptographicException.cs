/*
 * Library exception for cryptographic failures; the internal constructor copies another
 * exception's message and its InnerException, not the exception itself.
 */
using System;

namespace Crestron.SimplSharp.Cryptography
{
	[Serializable]
	public class CryptographicException : SystemException
	{
		public CryptographicException() : base()
		{
		}
		public CryptographicException(string message) : base(message)
		{
		}
		public CryptographicException(string message, Exception inner) : base(message, inner)
		{
		}
		internal CryptographicException(Exception ex)
		: this(ex.Message, ex.InnerException)
		{
		}
	}
}
