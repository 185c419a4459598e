/*
 * The reverse adapter puts a platform RandomNumberGenerator behind this namespace's abstract type.
 * Both methods forward to the field, which callers must set first.
 */
using System.Text;
using System.Security.Cryptography;

namespace Crestron.SimplSharp.Cryptography
{
    internal class RNGwrapper : RandomNumberGenerator
    {
        internal System.Security.Cryptography.RandomNumberGenerator _RandomNumberGenerator;

        public override void GetBytes(byte[] data)
        {
            _RandomNumberGenerator.GetBytes(data);
        }

        public override void GetNonZeroBytes(byte[] data)
        {
            _RandomNumberGenerator.GetNonZeroBytes(data);
        }
    }
}
