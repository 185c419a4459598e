/*
 * Encrypts key exchange data under an RSA public key with PKCS#1 padding via a framework formatter
 * that both constructors create and also store in _AsymmetricKeyExchangeFormatter. Keys are
 * unwrapped through _AsymmetricAlgorithm, either at construction or through SetKey, before
 * CreateKeyExchange is called.
 */
using System;
using Crestron.SimplSharp.CrestronIO;

namespace Crestron.SimplSharp.Cryptography
{
    public class RSAPKCS1KeyExchangeFormatter : AsymmetricKeyExchangeFormatter
    {
	    internal System.Security.Cryptography.RSAPKCS1KeyExchangeFormatter _RSAPKCS1KeyExchangeFormatter;

	    public RSAPKCS1KeyExchangeFormatter() : base()
        {
		    _RSAPKCS1KeyExchangeFormatter = new System.Security.Cryptography.RSAPKCS1KeyExchangeFormatter();
            _AsymmetricKeyExchangeFormatter = _RSAPKCS1KeyExchangeFormatter;
        }

	    public RSAPKCS1KeyExchangeFormatter(AsymmetricAlgorithm key) : base()
        {
		    _RSAPKCS1KeyExchangeFormatter = new System.Security.Cryptography.RSAPKCS1KeyExchangeFormatter(key._AsymmetricAlgorithm);
            _AsymmetricKeyExchangeFormatter = _RSAPKCS1KeyExchangeFormatter;
        }

	    public override string Parameters { get { return _RSAPKCS1KeyExchangeFormatter.Parameters; } }

	    /// <summary>
	    /// Get returns a fresh RNGwrapper on each read; set routes the framework's random padding
	    /// bytes through the given generator by wrapping it in an RNGunwrapper.
	    /// </summary>
	    public RandomNumberGenerator Rng
        {
		    get
            {
			    RNGwrapper tempRNGwrapper = new RNGwrapper();
			    tempRNGwrapper._RandomNumberGenerator = _RSAPKCS1KeyExchangeFormatter.Rng; 
			    return tempRNGwrapper;
		    }
		    set
            {
			    RNGunwrapper tempRNGunwrapper = new RNGunwrapper();
			    tempRNGunwrapper._CrestronRandomNumberGenerator = value;
			    _RSAPKCS1KeyExchangeFormatter.Rng = (System.Security.Cryptography.RandomNumberGenerator)tempRNGunwrapper;
		    }
	    }

	    public override byte[] CreateKeyExchange(byte[] rgbData)
        {
            // The derived CryptographicUnexpectedOperationException catch must precede the base
            // CryptographicException catch, since C# rejects a derived catch placed after its
            // base; a missing key lands in the first, other failures in the second.
            try { return _RSAPKCS1KeyExchangeFormatter.CreateKeyExchange(rgbData); }
            catch(System.Security.Cryptography.CryptographicUnexpectedOperationException ex) { throw new CryptographicUnexpectedOperationException(ex.Message); }
            catch (System.Security.Cryptography.CryptographicException ex) {throw new CryptographicException(ex.Message); }
        }

	    /// <summary>
	    /// symAlgType goes to the framework unchanged, and no exception is translated here.
	    /// </summary>
	    public override byte[] CreateKeyExchange(byte[] rgbData, Type symAlgType)
        { return _RSAPKCS1KeyExchangeFormatter.CreateKeyExchange(rgbData, symAlgType); }

	    public override void SetKey(AsymmetricAlgorithm key) { _RSAPKCS1KeyExchangeFormatter.SetKey(key._AsymmetricAlgorithm); }
    }
}
