/*
 * Creates DSA signatures over precomputed hashes by forwarding to a platform
 * DSASignatureFormatter. It hands that formatter the platform algorithm stored in the given key's
 * _AsymmetricAlgorithm field.
 */
using System.Security.Cryptography;

namespace Crestron.SimplSharp.Cryptography
{
	public class DSASignatureFormatter : AsymmetricSignatureFormatter
	{
		/// <summary>
		/// This field is private, unlike the deformatter's; the base class reaches the same object
		/// through _AsymmetricSignatureFormatter.
		/// </summary>
		private System.Security.Cryptography.DSASignatureFormatter _DSASignatureFormatter;

		public DSASignatureFormatter()
		{
			this._DSASignatureFormatter = new System.Security.Cryptography.DSASignatureFormatter();
			base._AsymmetricSignatureFormatter = this._DSASignatureFormatter;
		}

		public DSASignatureFormatter(AsymmetricAlgorithm key)
		{
			this._DSASignatureFormatter = new System.Security.Cryptography.DSASignatureFormatter(key._AsymmetricAlgorithm);
			base._AsymmetricSignatureFormatter = this._DSASignatureFormatter;
		}

		public override byte[] CreateSignature(byte[] rgbHash)
		{
			byte[] result;
			try
			{
				// Only a CryptographicUnexpectedOperationException is converted, rebuilt with just
				// its message; other platform exceptions pass through.
				result = this._DSASignatureFormatter.CreateSignature(rgbHash);
			}
			catch (System.Security.Cryptography.CryptographicUnexpectedOperationException ex)
			{
				throw new CryptographicUnexpectedOperationException(ex.Message);
			}
			return result;
		}

		public override void SetHashAlgorithm(string strName)
		{
			try
			{
				this._DSASignatureFormatter.SetHashAlgorithm(strName);
			}
			catch (System.Security.Cryptography.CryptographicUnexpectedOperationException ex)
			{
				throw new CryptographicUnexpectedOperationException(ex.Message);
			}
		}

		public override void SetKey(AsymmetricAlgorithm key)
		{
			// No conversion happens here: exceptions from the platform SetKey reach the caller as
			// thrown.
			this._DSASignatureFormatter.SetKey(key._AsymmetricAlgorithm);
		}
	}
}
