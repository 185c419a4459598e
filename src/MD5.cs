/*
 * Abstract MD5 base whose Create methods look a name up through CryptoConfig and cast the result
 * to MD5.
 */
using System.Security.Cryptography;

namespace Crestron.SimplSharp.Cryptography
{
	public abstract class MD5 : HashAlgorithm
	{
		public static new MD5 Create()
		{
			return MD5.Create("Crestron.SimplSharp.Cryptography.MD5");
		}

		public static new MD5 Create(string algName)
		{
			return (MD5)CryptoConfig.CreateFromName(algName);
		}

		protected MD5()
		{
		}
	}
}
