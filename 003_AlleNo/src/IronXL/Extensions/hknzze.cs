/*
 * Passes a value and assembly to hknzzf.kgtoed, adding the custom key and key type when one is
 * set, and runs a product key check that rethrows any error as a licensing exception.
 */
using System;
using System.Reflection;
using LE = TorteNo.Exceptions;

namespace IronXL.Extensions
{
    internal sealed class hknzze {

        private hknzzh hasher;

        public hknzze() => Initialize();

        public hknzze(string key, hknzzg keyType)
        {
            Initialize();
            customKey = key;
            this.keyType = keyType;
        }

        private void Initialize() => hasher = new hknzzf();

        /// <summary>
        /// A null or empty custom key falls back to the two-argument overload, which hknzzf
        /// forwards with an empty key and SourceGuid.
        /// </summary>
        public string xjttnq(string value, Assembly assembly) => string.IsNullOrEmpty(customKey)
            ? hasher.kgtoed(value, assembly) : hasher.kgtoed(value, assembly, customKey, keyType);

        private string customKey;
        private hknzzg keyType;
    }

    internal sealed class hknzzf : hknzzh
    {
        public string kgtoed(string adfn, Assembly adfo) => kgtoed(adfn, adfo, "", hknzzg.SourceGuid);
    }

    internal static class hknzzj<T> where T : hknzzi, new()
    {
        public static bool nvpaim(string key, string product, Assembly assembly, out string message)
        {
            message = "";
            try
            {
                return hknzzk<T>.hfrlfl((ulong)hkocwy.eudxrm(2606), key, product, assembly, out message);
            }
            catch (Exception ex)
            {
                // Any message gathered so far is joined with the caught error's text and trimmed.
                LE.LicensingException.Throw((message + "; " + ex.Message).Trim());
                throw new Exception("Failed to throw exception");
            }
        }
    }
}
