/*
 * Wraps one system CspParameters object, created by whichever constructor runs and kept in a
 * readonly field, so the wrapper never switches objects. Every property reads or writes that
 * object directly, so values set here are what CspKeyContainerInfo and other code see when they
 * pass _CspParameters on. The constructors differ only in how many of type, provider name and
 * container name they supply, leaving the rest to the system defaults.
 */
using System;
using System.Runtime.CompilerServices;
using Crestron.SimplSharp;
using Crestron.SimplSharp.Cryptography;

namespace Crestron.SimplSharp.Cryptography
{
    public sealed class CspParameters
    {
        internal readonly System.Security.Cryptography.CspParameters _CspParameters;
        public CspParameters(int dwTypeIn, string strProviderNameIn, string strContainerNameIn)
        {
            _CspParameters = new System.Security.Cryptography.CspParameters(dwTypeIn, strProviderNameIn, strContainerNameIn);
        }
        public CspParameters(int dwTypeIn, string strProviderNameIn)
        {
            _CspParameters = new System.Security.Cryptography.CspParameters(dwTypeIn, strProviderNameIn);
        }
        public CspParameters(int dwTypeIn)
        {
            _CspParameters = new System.Security.Cryptography.CspParameters(dwTypeIn);
        }
        public CspParameters()
        {
            _CspParameters = new System.Security.Cryptography.CspParameters();
        }
        public CspProviderFlags Flags
        {
            set
            {
                // Numeric cast in both directions, so combined flag bits pass through as long as
                // both enums share bit values.
                _CspParameters.Flags = (System.Security.Cryptography.CspProviderFlags)value;
            }
            get
            {
                return (CspProviderFlags)_CspParameters.Flags;
            }
        }
        public string KeyContainerName
        {
            get
            {
                return _CspParameters.KeyContainerName;
            }
            set
            {
                _CspParameters.KeyContainerName = value;
            }
        }
        /// <summary>
        /// Kept as a plain int here, unlike the KeyNumber enum returned by CspKeyContainerInfo.
        /// </summary>
        public int KeyNumber
        {
            get
            {
                return _CspParameters.KeyNumber;
            }
            set
            {
                _CspParameters.KeyNumber = value;
            }
        }
        public string ProviderName
        {
            get
            {
                return _CspParameters.ProviderName;
            }
            set
            {
                _CspParameters.ProviderName = value;
            }
        }
        public int ProviderType
        {
            get
            {
                return _CspParameters.ProviderType;
            }
            set
            {
                _CspParameters.ProviderType = value;
            }
        }
    }
}
