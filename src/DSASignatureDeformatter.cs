/*
 * Wraps the platform DSASignatureDeformatter as this namespace's AsymmetricSignatureDeformatter.
 * Keys are passed on as the platform algorithm held in their _AsymmetricAlgorithm field.
 */
using System.Security.Cryptography;

namespace Crestron.SimplSharp.Cryptography
{
	public class DSASignatureDeformatter : AsymmetricSignatureDeformatter
	{
		internal System.Security.Cryptography.DSASignatureDeformatter _DSASignatureDeformatter;

		public DSASignatureDeformatter()
		{
			this._DSASignatureDeformatter = new System.Security.Cryptography.DSASignatureDeformatter();
			// Registers the platform object with the base class. This constructor sets no key, so
			// SetKey supplies one before VerifySignature is called.
			base._AsymmetricSignatureDeformatter = this._DSASignatureDeformatter;
		}

		public DSASignatureDeformatter(AsymmetricAlgorithm key)
		{
			this._DSASignatureDeformatter = new System.Security.Cryptography.DSASignatureDeformatter(key._AsymmetricAlgorithm);
			base._AsymmetricSignatureDeformatter = this._DSASignatureDeformatter;
		}

		public override void SetHashAlgorithm(string strName)
		{
			try
			{
				this._DSASignatureDeformatter.SetHashAlgorithm(strName);
			}
			catch (System.Security.Cryptography.CryptographicUnexpectedOperationException ex)
			{
				throw new CryptographicUnexpectedOperationException(ex.Message);
			}
		}

		public override void SetKey(AsymmetricAlgorithm key)
		{
			// Hands over the key's inner platform algorithm; unlike the other overrides, it
			// converts no exceptions.
			this._DSASignatureDeformatter.SetKey(key._AsymmetricAlgorithm);
		}
		
		public override bool VerifySignature(byte[] rgbHash, byte[] rgbSignature)
		{
			bool result;
			try
			{
				// A signature mismatch returns false. A CryptographicUnexpectedOperationException
				// is rethrown as a new one carrying only the message.
				result = this._DSASignatureDeformatter.VerifySignature(rgbHash, rgbSignature);
			}
			catch (System.Security.Cryptography.CryptographicUnexpectedOperationException ex)
			{
				throw new CryptographicUnexpectedOperationException(ex.Message);
			}
			return result;
		}
	}
}
