/*
 * Reports on a key container by forwarding each read-only property to a system
 * CspKeyContainerInfo, built either from an existing system object through the internal
 * constructor or from a CspParameters wrapper. Exportable, HardwareDevice, Protected and Removable
 * rethrow a system CryptographicException as this library's type with only its message; the other
 * properties pass any exception through. KeyNumber converts the system enum to this library's
 * KeyNumber by numeric cast.
 */
using System.Runtime.CompilerServices;
using Crestron.SimplSharp;

namespace Crestron.SimplSharp.Cryptography
{
    public sealed class CspKeyContainerInfo
    {
        internal System.Security.Cryptography.CspKeyContainerInfo _CspKeyContainerInfo;
        /// <summary>
        /// Used when a system object already exists; it is stored as given, without a null check.
        /// </summary>
        internal CspKeyContainerInfo(System.Security.Cryptography.CspKeyContainerInfo cspkeycontainerinfo)
        {
            _CspKeyContainerInfo = cspkeycontainerinfo;
        }
        /// <summary>
        /// The system object gets the parameters' own inner object, so the Flags and KeyNumber set
        /// on them reach it too.
        /// </summary>
        public CspKeyContainerInfo(CspParameters parameters)
        {
            _CspKeyContainerInfo = new System.Security.Cryptography.CspKeyContainerInfo(parameters._CspParameters);
        }
        public bool Accessible
        {
            get
            {
                return _CspKeyContainerInfo.Accessible;
            }
        }
        public bool Exportable
        {
            get
            {
                // The system exception's stack and inner exception are dropped, so callers see
                // only the message.
                try
                {
                    return _CspKeyContainerInfo.Exportable;
                }
                catch (System.Security.Cryptography.CryptographicException ex)
                {
                    throw new CryptographicException(ex.Message);
                }
            }
        }
        public bool HardwareDevice
        {
            get
            {
                try
                {
                    return _CspKeyContainerInfo.HardwareDevice;
                }
                catch (System.Security.Cryptography.CryptographicException ex)
                {
                    throw new CryptographicException(ex.Message);
                }
            }
        }
        public string KeyContainerName
        {
            get
            {
                return _CspKeyContainerInfo.KeyContainerName;
            }
        }
        public KeyNumber KeyNumber
        {
            get
            {
                // A numeric cast, so it relies on both KeyNumber enums sharing values; a value
                // with no matching name still passes through as a number.
                return (KeyNumber)_CspKeyContainerInfo.KeyNumber;
            }
        }
        public bool MachineKeyStore
        {
            get
            {
                // True when the container lives in the machine key store rather than the user's.
                return _CspKeyContainerInfo.MachineKeyStore;
            }
        }
        public bool Protected
        {
            get
            {
                try
                {
                    return _CspKeyContainerInfo.Protected;
                }
                catch (System.Security.Cryptography.CryptographicException ex)
                {
                    throw new CryptographicException(ex.Message);
                }
            }
        }
        public string ProviderName
        {
            get
            {
                return _CspKeyContainerInfo.ProviderName;
            }
        }
        public int ProviderType
        {
            get
            {
                // The provider type stays an int rather than an enum, matching
                // CspParameters.ProviderType.
                return _CspKeyContainerInfo.ProviderType;
            }
        }
        public bool RandomlyGenerated
        {
            get
            {
                return _CspKeyContainerInfo.RandomlyGenerated;
            }
        }
        public bool Removable
        {
            get
            {
                try
                {
                    return _CspKeyContainerInfo.Removable;
                }
                catch (System.Security.Cryptography.CryptographicException ex)
                {
                    throw new CryptographicException(ex.Message);
                }
            }
        }
    }
}
