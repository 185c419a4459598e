/*
 * Exposes a platform DSACryptoServiceProvider through this namespace's DSA type. Each constructor
 * creates the platform provider and also stores it in the base class's _AsymmetricAlgorithm field.
 * Signature formatters and deformatters read that shared reference when this object is handed to
 * them as a key. Members forward to the platform instance, and the DSAParameters methods copy
 * field by field between the platform struct and this namespace's struct. Some calls catch a
 * platform CryptographicException and throw a new one carrying only its message; others let
 * platform exceptions through unchanged.
 */
using System.Security.Cryptography;

namespace Crestron.SimplSharp.Cryptography
{
	public sealed class DSACryptoServiceProvider : DSA, ICspAsymmetricAlgorithm
	{
		internal System.Security.Cryptography.DSACryptoServiceProvider _DSACryptoServiceProvider;

		internal int m_keySize;

		internal CspParameters m_parameters;

		public CspKeyContainerInfo CspKeyContainerInfo
		{
			get
			{
				// A new wrapper is built on every read, so two reads return distinct wrapper
				// objects.
				return new CspKeyContainerInfo(this._DSACryptoServiceProvider.CspKeyContainerInfo);
			}
		}

		public override string KeyExchangeAlgorithm
		{
			get
			{
				return this._DSACryptoServiceProvider.KeyExchangeAlgorithm;
			}
		}

		public override int KeySize
		{
			get
			{
				return this._DSACryptoServiceProvider.KeySize;
			}
		}

		public bool PersistKeyInCsp
		{
			get
			{
				return this._DSACryptoServiceProvider.PersistKeyInCsp;
			}
			set
			{
				this._DSACryptoServiceProvider.PersistKeyInCsp = value;
			}
		}
		
		public bool PublicOnly
		{
			get
			{
				return this._DSACryptoServiceProvider.PublicOnly;
			}
		}

		public override string SignatureAlgorithm
		{
			get
			{
				return this._DSACryptoServiceProvider.SignatureAlgorithm;
			}
		}

		public bool UseMachineKeyStore
		{
			get
			{
				// This property is static on the platform class, so setting it through any one
				// instance changes the value that every other instance reads.
				return System.Security.Cryptography.DSACryptoServiceProvider.UseMachineKeyStore;
			}
			set
			{
				System.Security.Cryptography.DSACryptoServiceProvider.UseMachineKeyStore = value;
			}
		}

		public DSACryptoServiceProvider()
		{
			this._DSACryptoServiceProvider = new System.Security.Cryptography.DSACryptoServiceProvider();
			// This must follow the creation above: the base field holds the same platform object,
			// so base-class code and formatters that read _AsymmetricAlgorithm act on it.
			base._AsymmetricAlgorithm = this._DSACryptoServiceProvider;
		}

		public DSACryptoServiceProvider(CspParameters parameters)
		{
			this._DSACryptoServiceProvider = new System.Security.Cryptography.DSACryptoServiceProvider(parameters._CspParameters);
			base._AsymmetricAlgorithm = this._DSACryptoServiceProvider;
		}

		public DSACryptoServiceProvider(int keySize)
		{
			this._DSACryptoServiceProvider = new System.Security.Cryptography.DSACryptoServiceProvider(keySize);
			base._AsymmetricAlgorithm = this._DSACryptoServiceProvider;
		}

		public DSACryptoServiceProvider(int keySize, CspParameters parameters)
		{
			this.m_keySize = keySize;
			this.m_parameters = parameters;
			// Only this constructor converts a platform CryptographicException raised during
			// creation into a new CryptographicException with the same message; the inner
			// exception is not kept.
			try
			{
				this._DSACryptoServiceProvider = new System.Security.Cryptography.DSACryptoServiceProvider(keySize, parameters._CspParameters);
				base._AsymmetricAlgorithm = this._DSACryptoServiceProvider;
			}
			catch (System.Security.Cryptography.CryptographicException ex)
			{
				throw new CryptographicException(ex.Message);
			}
		}

		public override byte[] CreateSignature(byte[] rgbHash)
		{
			return this._DSACryptoServiceProvider.CreateSignature(rgbHash);
		}

		protected override void Dispose(bool disposing)
		{
		}

		public byte[] ExportCspBlob(bool includePrivateParameters)
		{
			return this._DSACryptoServiceProvider.ExportCspBlob(includePrivateParameters);
		}

		public override DSAParameters ExportParameters(bool includePrivateParameters)
		{
			// Each array field is assigned by reference, so the returned struct shares its arrays
			// with the platform export; Counter is copied as a value.
			DSAParameters result = default(DSAParameters);
			try
			{
				System.Security.Cryptography.DSAParameters dSAParameters = this._DSACryptoServiceProvider.ExportParameters(includePrivateParameters);
				result.Counter = dSAParameters.Counter;
				result.G = dSAParameters.G;
				result.J = dSAParameters.J;
				result.P = dSAParameters.P;
				result.Q = dSAParameters.Q;
				result.X = dSAParameters.X;
				result.Y = dSAParameters.Y;
				result.Seed = dSAParameters.Seed;
			}
			catch (System.Security.Cryptography.CryptographicException ex)
			{
				throw new CryptographicException(ex.Message);
			}
			return result;
		}

		public void ImportCspBlob(byte[] keyBlob)
		{
			this._DSACryptoServiceProvider.ImportCspBlob(keyBlob);
		}

		public override void ImportParameters(DSAParameters parameters)
		{
			// The platform struct is built outside the try, so only the import call's
			// CryptographicException is converted. Array fields are passed on by reference, not
			// cloned.
			System.Security.Cryptography.DSAParameters parameters2 = default(System.Security.Cryptography.DSAParameters);
			parameters2.Counter = parameters.Counter;
			parameters2.G = parameters.G;
			parameters2.J = parameters.J;
			parameters2.P = parameters.P;
			parameters2.Q = parameters.Q;
			parameters2.X = parameters.X;
			parameters2.Y = parameters.Y;
			parameters2.Seed = parameters.Seed;
			try
			{
				this._DSACryptoServiceProvider.ImportParameters(parameters2);
			}
			catch (System.Security.Cryptography.CryptographicException ex)
			{
				throw new CryptographicException(ex.Message);
			}
		}

		public byte[] SignData(byte[] buffer)
		{
			return this._DSACryptoServiceProvider.SignData(buffer);
		}

		public byte[] SignData(Crestron.SimplSharp.CrestronIO.Stream inputStream)
		{
			// The wrapper stream is turned into a platform stream with GetSystemStream, and the
			// platform provider reads from that stream.
			return this._DSACryptoServiceProvider.SignData(inputStream.GetSystemStream());
		}

		public byte[] SignData(byte[] buffer, int offset, int count)
		{
			return this._DSACryptoServiceProvider.SignData(buffer, offset, count);
		}

		public byte[] SignHash(byte[] rgbHash, string str)
		{
			byte[] result;
			try
			{
				// The string goes to the platform SignHash as the hash algorithm identifier; a
				// CryptographicException is rethrown with its message only.
				result = this._DSACryptoServiceProvider.SignHash(rgbHash, str);
			}
			catch (System.Security.Cryptography.CryptographicException ex)
			{
				throw new CryptographicException(ex.Message);
			}
			return result;
		}
		
		public bool VerifyData(byte[] rgbData, byte[] rgbSignature)
		{
			// VerifyData and VerifyHash, like CreateSignature, the blob methods and SignData, have
			// no try block, so platform exceptions from them reach callers unconverted.
			return this._DSACryptoServiceProvider.VerifyData(rgbData, rgbSignature);
		}

		public bool VerifyHash(byte[] rgbHash, string str, byte[] rgbSignature)
		{
			return this._DSACryptoServiceProvider.VerifyHash(rgbHash, str, rgbSignature);
		}

		public override bool VerifySignature(byte[] rgbHash, byte[] rgbSignature)
		{
			bool result;
			try
			{
				// A signature mismatch returns false; only a thrown CryptographicException is
				// converted.
				result = this._DSACryptoServiceProvider.VerifySignature(rgbHash, rgbSignature);
			}
			catch (System.Security.Cryptography.CryptographicException ex)
			{
				throw new CryptographicException(ex.Message);
			}
			return result;
		}

	}
}
