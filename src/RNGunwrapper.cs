/*
 * Lets this namespace's RandomNumberGenerator be used as a platform RandomNumberGenerator. Both
 * methods forward to the internal field, which no constructor sets, so it must be assigned before
 * use.
 */
using System.Text;
using System.Security.Cryptography;

namespace Crestron.SimplSharp.Cryptography
{
    internal class RNGunwrapper : System.Security.Cryptography.RandomNumberGenerator
    {  
        internal Crestron.SimplSharp.Cryptography.RandomNumberGenerator _CrestronRandomNumberGenerator;

        public override void GetBytes(byte[] data)
        {
            _CrestronRandomNumberGenerator.GetBytes(data);
        }

        public override void GetNonZeroBytes(byte[] data)
        {
            _CrestronRandomNumberGenerator.GetNonZeroBytes(data);
        }
    }
}
