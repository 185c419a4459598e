/*
 * Abstract random source whose Create methods resolve a name through CryptoConfig and cast the
 * result. An unknown name yields null, and an object of another type throws InvalidCastException.
 */
using System.Security.Cryptography;

namespace Crestron.SimplSharp.Cryptography
{
	public abstract class RandomNumberGenerator
	{
		public static RandomNumberGenerator Create()
		{
			return RandomNumberGenerator.Create("Crestron.SimplSharp.Cryptography.RandomNumberGenerator");
		}

		public static RandomNumberGenerator Create(string rngName)
		{
			return (RandomNumberGenerator)CryptoConfig.CreateFromName(rngName);
		}

		public abstract void GetBytes(byte[] data);

		public abstract void GetNonZeroBytes(byte[] data);

		protected RandomNumberGenerator()
		{
		}
	}
}
