/*
 * Bit flags for key container options; each named value is one distinct bit, so UseMachineKeyStore
 * | NoPrompt gives 65.
 */
using System;
using System.Security.Cryptography;

namespace Crestron.SimplSharp.Cryptography
{
    [FlagsAttribute]
    public enum CspProviderFlags
    {
        NoFlags = 0, 
        UseMachineKeyStore = 1, 
        UseDefaultKeyContainer = 2, 
        UseNonExportableKey = 4, 
        UseExistingKey = 8, 
        UseArchivableKey = 16, 
        UseUserProtectedKey = 32, 
        NoPrompt = 64
    }
}
