/*
 * Subtype of this library's CryptographicException whose three constructors pass their arguments
 * straight to the matching base constructors.
 */
using System;

namespace Crestron.SimplSharp.Cryptography
{
	public class CryptographicUnexpectedOperationException : CryptographicException
	{
		public CryptographicUnexpectedOperationException(string message, Exception inner) : base(message, inner)
		{
		}
		public CryptographicUnexpectedOperationException(string message) : base(message)
		{
		}
		public CryptographicUnexpectedOperationException() : base()
		{
		}
	}
}
